/*
 * Describes a font and compares it by value. Two instances are equal when the name, the size and
 * the three style flags all match, and GetHashCode covers the same members.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public class FontProperties : IEquatable<FontProperties>
    {
        public string Name { get; set; }

        /// <summary>
        /// Size in pixels.
        /// </summary>
        public int Size { get; set; }

        public bool IsBold { get; set; }

        public bool IsItalic { get; set; }

        public bool IsUnderline { get; set; }

        public bool Equals(FontProperties other)
        {
            // The static string.Equals compares ordinally and treats two null names as equal.
            return other != null && string.Equals(Name, other.Name) && Size == other.Size &&
                   IsBold == other.IsBold && IsItalic == other.IsItalic && IsUnderline == other.IsUnderline;
        }

        public override bool Equals(object obj)
        {
            // Needs the exact same runtime type, so an instance of a derived class never equals a
            // plain FontProperties.
            return obj != null && obj.GetType() == GetType() && Equals((FontProperties) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // A null name contributes 0. Each later member is folded in by multiplying by 397
                // and XOR-ing, and unchecked lets the product wrap instead of throwing.
                var hashCode = Name != null ? Name.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ Size;
                hashCode = (hashCode * 397) ^ IsBold.GetHashCode();
                hashCode = (hashCode * 397) ^ IsItalic.GetHashCode();
                hashCode = (hashCode * 397) ^ IsUnderline.GetHashCode();
                return hashCode;
            }
        }
    }
}
