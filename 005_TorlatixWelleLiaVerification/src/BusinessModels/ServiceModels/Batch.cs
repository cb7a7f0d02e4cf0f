/*
 * Carries the state of one batch as returned by the service: identity, ownership, description,
 * registration properties, document and symbol counters, and SLA timestamps. Equality is by value
 * over every property, and GetHashCode mixes the same properties, so equal instances always hash
 * alike and can serve as dictionary keys. Both methods must list the same members. If a property
 * is added to only one of them, two equal batches can hash differently.
 */
using System;


namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    public class Batch :
        IEquatable<Batch>
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int ProjectId { get; set; }

        public int BatchTypeId { get; set; }

        public int Priority { get; set; }

        public string Description { get; set; }

        public bool HasAttachments { get; set; }

        /// <summary>
        /// This array is compared by reference, not element by element, in both Equals and
        /// GetHashCode. Two batches that hold separately built but identical arrays are therefore
        /// unequal.
        /// </summary>
        public RegistrationProperty[] Properties { get; set; }

        public long CreationDate { get; set; }

        public int DocumentsCount { get; set; }

        public int PagesCount { get; set; }

        public int RecognizedSymbolsCount { get; set; }

        public int VerificationSymbolsCount { get; set; }

        public int UncertainSymbolsCount { get; set; }

        public int AssembledDocumentsCount { get; set; }

        public int RecognizedDocumentsCount { get; set; }

        public int VerifiedDocumentsCount { get; set; }

        public int ExportedDocumentsCount { get; set; }

        public int StageExternalId { get; set; }

        public string ErrorText { get; set; }

        public int OwnerId { get; set; }

        public int CreatorId { get; set; }

        public long SLAStartDate { get; set; }

        public long SLAExpirationDate { get; set; }

        public int ElapsedProcessingSeconds { get; set; }

        public bool HasDocumentResults { get; set; }

        /// <summary>
        /// Properties are checked in declaration order, and the check stops at the first mismatch.
        /// </summary>
        public bool Equals(Batch other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // string.Equals is ordinal and treats two nulls as equal. The static Equals on
            // Properties is true for two nulls or the same array, and otherwise defers to the
            // array's own Equals, which compares references.
            return this.Id == other.Id
                   && string.Equals(this.Name, other.Name)
                   && this.ProjectId == other.ProjectId
                   && this.BatchTypeId == other.BatchTypeId
                   && this.Priority == other.Priority
                   && string.Equals(this.Description, other.Description)
                   && this.HasAttachments == other.HasAttachments
                   && Equals(this.Properties, other.Properties)
                   && this.CreationDate == other.CreationDate
                   && this.DocumentsCount == other.DocumentsCount
                   && this.PagesCount == other.PagesCount
                   && this.RecognizedSymbolsCount == other.RecognizedSymbolsCount
                   && this.VerificationSymbolsCount == other.VerificationSymbolsCount
                   && this.UncertainSymbolsCount == other.UncertainSymbolsCount
                   && this.AssembledDocumentsCount == other.AssembledDocumentsCount
                   && this.RecognizedDocumentsCount == other.RecognizedDocumentsCount
                   && this.VerifiedDocumentsCount == other.VerifiedDocumentsCount
                   && this.ExportedDocumentsCount == other.ExportedDocumentsCount
                   && this.StageExternalId == other.StageExternalId
                   && string.Equals(this.ErrorText, other.ErrorText)
                   && this.OwnerId == other.OwnerId
                   && this.CreatorId == other.CreatorId
                   && this.SLAStartDate == other.SLAStartDate
                   && this.SLAExpirationDate == other.SLAExpirationDate
                   && this.ElapsedProcessingSeconds == other.ElapsedProcessingSeconds
                   && this.HasDocumentResults == other.HasDocumentResults;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requiring the exact type means only a Batch itself, and never a derived instance,
            // reaches the typed overload through this path.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((Batch)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Starts from Id and folds in each later field as (hash*397)^field, wrapping on
                // overflow. Null strings and a null Properties array contribute 0, and a bool
                // contributes 1 or 0.
                var hashCode = this.Id;
                hashCode = (hashCode * 397) ^ (this.Name?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ this.ProjectId;
                hashCode = (hashCode * 397) ^ this.BatchTypeId;
                hashCode = (hashCode * 397) ^ this.Priority;
                hashCode = (hashCode * 397) ^ (this.Description?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ this.HasAttachments.GetHashCode();
                hashCode = (hashCode * 397) ^ (this.Properties?.GetHashCode() ?? 0);
                // A long can't be XORed into an int directly, so it goes through GetHashCode,
                // which folds its upper and lower 32 bits together.
                hashCode = (hashCode * 397) ^ this.CreationDate.GetHashCode();
                hashCode = (hashCode * 397) ^ this.DocumentsCount;
                hashCode = (hashCode * 397) ^ this.PagesCount;
                hashCode = (hashCode * 397) ^ this.RecognizedSymbolsCount;
                hashCode = (hashCode * 397) ^ this.VerificationSymbolsCount;
                hashCode = (hashCode * 397) ^ this.UncertainSymbolsCount;
                hashCode = (hashCode * 397) ^ this.AssembledDocumentsCount;
                hashCode = (hashCode * 397) ^ this.RecognizedDocumentsCount;
                hashCode = (hashCode * 397) ^ this.VerifiedDocumentsCount;
                hashCode = (hashCode * 397) ^ this.ExportedDocumentsCount;
                hashCode = (hashCode * 397) ^ this.StageExternalId;
                hashCode = (hashCode * 397) ^ (this.ErrorText?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ this.OwnerId;
                hashCode = (hashCode * 397) ^ this.CreatorId;
                hashCode = (hashCode * 397) ^ this.SLAStartDate.GetHashCode();
                hashCode = (hashCode * 397) ^ this.SLAExpirationDate.GetHashCode();
                hashCode = (hashCode * 397) ^ this.ElapsedProcessingSeconds;
                hashCode = (hashCode * 397) ^ this.HasDocumentResults.GetHashCode();
                return hashCode;
            }
        }
    }
}
