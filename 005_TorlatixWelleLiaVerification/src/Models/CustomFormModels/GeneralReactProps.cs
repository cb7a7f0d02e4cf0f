/*
 * Holds layout and display settings for a custom-form element, with value equality. Equals and
 * GetHashCode cover the font, minimum sizes, stretch flags, tab order and form id. IsIndependent
 * and HasPicture are left out, so two instances that differ only in those two compare equal and
 * hash alike.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public class GeneralReactProps : IEquatable<GeneralReactProps>
    {
        /// <summary>
        /// Returns true if font should be displayed as independent element
        /// </summary>
        public bool IsIndependent { get; set; } = true;

        public FontProperties FontProperties { get; set; }

        public SizeProps MinSizes { get; set; }

        /// <summary>
        /// For containers meens can be stretched by vertical axis inside layout table
        /// </summary>
        public bool IsVerticalStretched { get; set; }

        public bool IsHorizontalStretched { get; set; }

        public int? TabOrderIndex { get; set; }

        public int FormId { get; set; }

        public bool HasPicture { get; set; }

        public bool Equals(GeneralReactProps other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The static Equals treats two nulls as equal and one null as unequal; otherwise it
            // defers to the property's own Equals.
            return Equals(FontProperties, other.FontProperties) &&
                   Equals(MinSizes, other.MinSizes) &&
                   IsVerticalStretched == other.IsVerticalStretched &&
                   IsHorizontalStretched == other.IsHorizontalStretched &&
                   TabOrderIndex == other.TabOrderIndex &&
                   FormId == other.FormId;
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

            // The exact type check keeps a derived instance from equalling a base one, so Equals
            // stays symmetric.
            return obj.GetType() == GetType() && Equals((GeneralReactProps) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each field is mixed in by multiplying by 397 and XOR-ing, wrapping on overflow.
                // A null reference counts as 0.
                var hashCode = (FontProperties != null ? FontProperties.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (MinSizes != null ? MinSizes.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ IsVerticalStretched.GetHashCode();
                hashCode = (hashCode * 397) ^ IsHorizontalStretched.GetHashCode();
                // A null TabOrderIndex hashes to 0, the same as the value 0. Equals still tells
                // the two apart.
                hashCode = (hashCode * 397) ^ TabOrderIndex.GetHashCode();
                hashCode = (hashCode * 397) ^ FormId;
                return hashCode;
            }
        }
    }
}
