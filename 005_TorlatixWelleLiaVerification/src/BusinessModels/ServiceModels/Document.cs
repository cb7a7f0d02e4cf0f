/*
 * Carries one document as returned by the service: its batch and parent links, position, template,
 * processing stage, pages, registration properties, symbol counters, status flags and child
 * ordering. Equals and GetHashCode cover all of its properties, so two instances compare and hash
 * alike only when every one matches. A property added to the class needs matching lines in both
 * methods. Without them, documents that compare equal could land in different hash buckets.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    public class Document :
        IEquatable<Document>
    {
        public int Id { get; set; }

        public int BatchId { get; set; }

        public int ParentId { get; set; }

        public int DocIndex { get; set; }

        public string TemplateName { get; set; }

        public int ProcessingStageType { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// Pages, Properties and ChildrenOrder are arrays, and both Equals and GetHashCode treat
        /// them by reference. A document rebuilt with new but identical arrays is not equal to the
        /// old one.
        /// </summary>
        public Page[] Pages { get; set; }

        public bool IsProcessed { get; set; }

        public bool HasProcessingErrors { get; set; }

        public bool HasDocumentErrors { get; set; }

        public string ErrorText { get; set; }

        public string ExternalId { get; set; }

        public RegistrationProperty[] Properties { get; set; }

        public int Priority { get; set; }

        public int FileVersion { get; set; }

        public int OwnerId { get; set; }

        public int StageExternalId { get; set; }

        public int TaskId { get; set; }

        public int UncertainSymbols { get; set; }

        public int RecognizedSymbols { get; set; }

        public int ProhibitedUserId { get; set; }

        public int PreviousStageId { get; set; }

        public int VerificationSymbols { get; set; }

        public int TotalSymbols { get; set; }

        public bool HasErrors { get; set; }

        public bool HasWarnings { get; set; }

        public bool HasAssemblingErrors { get; set; }

        public bool HasAttachments { get; set; }

        /// <summary>
        /// Stored, compared and hashed as a plain int; this class gives no meaning to any bit.
        /// </summary>
        public int Flags { get; set; }

        public OrderItem[] ChildrenOrder { get; set; }

        public bool Equals(Document other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Fields are checked in declaration order, and the check stops at the first mismatch.
            // Strings compare ordinally with null equal to null. The static Equals on each array
            // is true only for two nulls or the same instance.
            return this.Id == other.Id
                   && this.BatchId == other.BatchId
                   && this.ParentId == other.ParentId
                   && this.DocIndex == other.DocIndex
                   && string.Equals(this.TemplateName, other.TemplateName)
                   && this.ProcessingStageType == other.ProcessingStageType
                   && string.Equals(this.Comment, other.Comment)
                   && Equals(this.Pages, other.Pages)
                   && this.IsProcessed == other.IsProcessed
                   && this.HasProcessingErrors == other.HasProcessingErrors
                   && this.HasDocumentErrors == other.HasDocumentErrors
                   && string.Equals(this.ErrorText, other.ErrorText)
                   && string.Equals(this.ExternalId, other.ExternalId)
                   && Equals(this.Properties, other.Properties)
                   && this.Priority == other.Priority
                   && this.FileVersion == other.FileVersion
                   && this.OwnerId == other.OwnerId
                   && this.StageExternalId == other.StageExternalId
                   && this.TaskId == other.TaskId
                   && this.UncertainSymbols == other.UncertainSymbols
                   && this.VerificationSymbols == other.VerificationSymbols
                   && this.RecognizedSymbols == other.RecognizedSymbols
                   && this.ProhibitedUserId == other.ProhibitedUserId
                   && this.PreviousStageId == other.PreviousStageId
                   && this.TotalSymbols == other.TotalSymbols
                   && this.HasErrors == other.HasErrors
                   && this.HasWarnings == other.HasWarnings
                   && this.HasAssemblingErrors == other.HasAssemblingErrors
                   && this.HasAttachments == other.HasAttachments
                   && this.Flags == other.Flags
                   && Equals(this.ChildrenOrder, other.ChildrenOrder);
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

            // Requires the exact runtime type, so an instance of a derived class passed as object
            // is never equal here.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((Document)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Starts at Id, then applies hash = (hash*397) ^ next field, with unchecked
                // wraparound. Nulls contribute 0, and bools contribute 1 or 0. With Id 1 and
                // BatchId 2, the first step gives 397^2 = 399.
                var hashCode = this.Id;
                hashCode = (hashCode * 397) ^ this.BatchId;
                hashCode = (hashCode * 397) ^ this.ParentId;
                hashCode = (hashCode * 397) ^ this.DocIndex;
                hashCode = (hashCode * 397) ^ (this.TemplateName?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ this.ProcessingStageType;
                hashCode = (hashCode * 397) ^ (this.Comment?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (this.Pages?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ this.IsProcessed.GetHashCode();
                hashCode = (hashCode * 397) ^ this.HasProcessingErrors.GetHashCode();
                hashCode = (hashCode * 397) ^ this.HasDocumentErrors.GetHashCode();
                hashCode = (hashCode * 397) ^ (this.ErrorText?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (this.ExternalId?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (this.Properties?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ this.Priority;
                hashCode = (hashCode * 397) ^ this.FileVersion;
                hashCode = (hashCode * 397) ^ this.OwnerId;
                hashCode = (hashCode * 397) ^ this.StageExternalId;
                hashCode = (hashCode * 397) ^ this.TaskId;
                hashCode = (hashCode * 397) ^ this.UncertainSymbols;
                hashCode = (hashCode * 397) ^ this.VerificationSymbols;
                // The hash visits TotalSymbols before RecognizedSymbols, unlike Equals. The order
                // changes the numeric result, but equal documents still hash alike because the
                // same fields are covered.
                hashCode = (hashCode * 397) ^ this.TotalSymbols;
                hashCode = (hashCode * 397) ^ this.RecognizedSymbols;
                hashCode = (hashCode * 397) ^ this.ProhibitedUserId;
                hashCode = (hashCode * 397) ^ this.PreviousStageId;
                hashCode = (hashCode * 397) ^ this.HasErrors.GetHashCode();
                hashCode = (hashCode * 397) ^ this.HasWarnings.GetHashCode();
                hashCode = (hashCode * 397) ^ this.HasAssemblingErrors.GetHashCode();
                hashCode = (hashCode * 397) ^ this.HasAttachments.GetHashCode();
                hashCode = (hashCode * 397) ^ this.Flags;
                hashCode = (hashCode * 397) ^ (this.ChildrenOrder?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }
}
