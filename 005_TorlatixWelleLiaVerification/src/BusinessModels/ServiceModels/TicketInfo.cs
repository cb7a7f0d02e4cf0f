using System;

namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Ticket info
    /// </summary>
    public class TicketInfo : IEquatable<TicketInfo>
    {
        /// <summary>
        /// ID of a ticket returned by a license server
        /// </summary>
        public int TicketId { get; set; }

        /// <summary>
        /// License number returned by the license server for client licenses
        /// </summary>
        public string LicenseNumber { get; set; }

        /// <summary>
        /// Client station type
        /// </summary>
        public int StationType { get; set; }

        /// <summary>
        /// License expiration date. UTC time. Represented as the number of ticks that have passed since 12:00:00 12/31/1601.
        /// </summary>
        public long ExpirationDate { get; set; }

        /// <summary>
        /// The number of days after the issue time within which the <see cref="ExpirationDate"/> must be set.
        /// </summary>
        public long ExpirationPeriod { get; set; }

        /// <summary>
        /// Identifiers of modules allowed on a station.
        /// </summary>
        /// <remarks>
        /// <see cref="Constants.AvailableModules"/>.
        /// </remarks>
        public uint AvailableModules { get; set; }

        /// <summary>
        /// ID of a session for which the ticket was issued
        /// </summary>
        public int IssuedForSessionId { get; set; }

        /// <summary>
        /// List of additional features supported by the license
        /// </summary>
        public LicenseCustomFeature[] CustomFeatures { get; set; }

        /// <summary>
        /// License signature
        /// </summary>
        public string Signature { get; set; }

        /// <summary>
        /// Two tickets are equal only if every field matches, including the signature.
        /// </summary>
        public bool Equals( TicketInfo other )
        {
            if( other == null ) {
                return false;
            }

            if( ReferenceEquals( this, other ) ) {
                return true;
            }

            // CustomFeatures is compared with object.Equals on arrays, which is reference
            // equality. Two tickets with separate but identical feature arrays are not equal; both
            // arrays null, or the same array instance, are equal.
            return TicketId == other.TicketId
                && string.Equals( LicenseNumber, other.LicenseNumber )
                && StationType == other.StationType
                && ExpirationDate == other.ExpirationDate
                && ExpirationPeriod == other.ExpirationPeriod
                && AvailableModules == other.AvailableModules
                && IssuedForSessionId == other.IssuedForSessionId
                && Equals( CustomFeatures, other.CustomFeatures )
                && string.Equals( Signature, other.Signature );
        }

        public override bool Equals( object obj )
        {
            if( obj == null ) {
                return false;
            }
            if( ReferenceEquals( this, obj ) ) {
                return true;
            }
            // Only an exact runtime type match is compared field by field.
            return obj.GetType() == GetType() && Equals( (TicketInfo)obj );
        }

        public override int GetHashCode()
        {
            unchecked {
                var hashCode = TicketId;
                hashCode = (hashCode * 397) ^ (LicenseNumber?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ StationType;
                // Long values are hashed through GetHashCode so that both halves count.
                hashCode = (hashCode * 397) ^ ExpirationDate.GetHashCode();
                hashCode = (hashCode * 397) ^ ExpirationPeriod.GetHashCode();
                // AvailableModules is cast to int, so the high bit folds in as a negative value.
                hashCode = (hashCode * 397) ^ (int)AvailableModules;
                hashCode = (hashCode * 397) ^ IssuedForSessionId;
                // The array's reference hash is used here, which agrees with the reference
                // comparison in Equals.
                hashCode = (hashCode * 397) ^ (CustomFeatures?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (Signature?.GetHashCode() ?? 0);
                return hashCode;
            }
        }
    }
}
