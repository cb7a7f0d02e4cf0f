using System;

namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Page of a task
    /// </summary>
    public class Page : IEquatable<Page>
    {
        /// <summary>
        /// Page ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Index (position) of the page in a document
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Name of the image file containing a copy of the original image (i.e. the source image before binarization)
        /// </summary>
        public string OriginalImageFileName { get; set; }

        /// <summary>
        /// Name of the source file from which the page is obtained. If the page is scanned the file name will be empty
        /// </summary>
        public string SourceFileName { get; set; }

        /// <summary>
        /// Number of the populated page in the source file. The page is enumerated starting with 1
        /// </summary>
        public int SourcePageNumber { get; set; }

        /// <summary>
        /// Type of the source from from which the page was received. One of the PageSourceType enumeration values.
        /// </summary>
        public int SourceType { get; set; }

        /// <summary>
        /// Source details returned by the Torlatix.WelleLia.Scanning.PageInfo.Source property
        /// </summary>
        public string SourceDetails { get; set; }

        /// <summary>
        /// Comment on the page
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Error text (applies to export stage)
        /// </summary>
        public string ErrorText { get; set; }

        /// <summary>
        /// External ID of the page, assigned by a user
        /// </summary>
        public string ExternalId { get; set; }

        /// <summary>
        /// True if the page was saved together with attachments
        /// </summary>
        public bool HasAttachments { get; set; }

        /// <summary>
        /// Number of uncertain symbols on the page (applicable to the verification stage)
        /// </summary>
        public int UncertainSymbols { get; set; }

        /// <summary>
        /// Number of suspicious symbols on the page (applicable to the verification stage)
        /// </summary>
        public int VerificationSymbols { get; set; }

        /// <summary>
        /// Number of symbols on the page (applicable to the verification stage)
        /// </summary>
        public int TotalSymbols { get; set; }

        /// <summary>
        /// Version number of page structure on disk assigned by the <see cref="FileStorageTransaction"/> class
        /// </summary>
        public int FileVersion { get; set; }

        /// <summary>
        /// Page flags
        /// </summary>
        public int Flags { get; set; }

        /// <summary>
        /// True if the page has a classification warning
        /// </summary>
        public bool HasClassificationWarning => ( Flags & 0x80000000 ) != 0;

        /// <summary>
        /// The image size is left out of Equals and GetHashCode, so pages that differ only in size
        /// count as equal.
        /// </summary>
        public int ImageWidth { get; set; }
        public int ImageHeight { get; set; }

        /// <summary>
        /// Two pages are equal when Id, index, source fields, comment, error text, external ID,
        /// attachment flag, symbol counts, file version and flags all match. OriginalImageFileName,
        /// ImageWidth and ImageHeight are not compared.
        /// </summary>
        public bool Equals( Page other )
        {
            if( other == null ) {
                return false;
            }
            if( ReferenceEquals( this, other ) ) {
                return true;
            }

            // Static object.Equals boxes the int and bool values and compares them by value. For
            // strings it uses string equality, and two nulls count as equal.
            return
                Equals( Id, other.Id ) &&
                Equals( PageIndex, other.PageIndex ) &&
                Equals( SourceFileName, other.SourceFileName ) &&
                Equals( SourcePageNumber, other.SourcePageNumber ) &&
                Equals( SourceType, other.SourceType ) &&
                Equals( SourceDetails, other.SourceDetails ) &&
                Equals( Comment, other.Comment ) &&
                Equals( ErrorText, other.ErrorText ) &&
                Equals( ExternalId, other.ExternalId ) &&
                Equals( HasAttachments, other.HasAttachments ) &&
                Equals( UncertainSymbols, other.UncertainSymbols ) &&
                Equals( VerificationSymbols, other.VerificationSymbols ) &&
                Equals( TotalSymbols, other.TotalSymbols ) &&
                Equals( FileVersion, other.FileVersion ) &&
                Equals( Flags, other.Flags );
        }

        public override bool Equals( object obj )
        {
            if( obj == null ) {
                return false;
            }
            if( ReferenceEquals( this, obj ) ) {
                return true;
            }
            // The exact type must match, so a subclass instance is never equal to a Page even when
            // every field matches.
            return obj.GetType() == GetType() && Equals( (Page)obj );
        }

        /// <summary>
        /// The hash must use only fields that Equals compares, or equal pages could land in
        /// different hash buckets. Every field here is also in Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // The unchecked block lets the multiplication wrap on overflow instead of throwing.
            unchecked {
                // Each step multiplies by 397 and XORs in the next field. For example, Id 1
                // followed by a null SourceFileName gives 1 * 397 ^ 0 = 397.
                var hashCode = Id.GetHashCode();
                // A null string adds 0, so null and empty strings give different hashes unless the
                // empty string's own hash happens to be 0.
                hashCode = (hashCode * 397) ^ (SourceFileName?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (SourceDetails?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (Comment?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (ErrorText?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (ExternalId?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ PageIndex.GetHashCode();
                hashCode = (hashCode * 397) ^ SourcePageNumber.GetHashCode();
                hashCode = (hashCode * 397) ^ SourceType.GetHashCode();
                hashCode = (hashCode * 397) ^ HasAttachments.GetHashCode();
                hashCode = (hashCode * 397) ^ UncertainSymbols.GetHashCode();
                hashCode = (hashCode * 397) ^ VerificationSymbols.GetHashCode();
                hashCode = (hashCode * 397) ^ TotalSymbols.GetHashCode();
                hashCode = (hashCode * 397) ^ FileVersion.GetHashCode();
                hashCode = (hashCode * 397) ^ Flags.GetHashCode();
                return hashCode;
            }
        }
    }
}
