/*
 * A width and height that are compared and hashed by value over both members.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    public class SizeProps : IEquatable<SizeProps>
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public bool Equals(SizeProps other)
        {
            return other != null && Width == other.Width && Height == other.Height;
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && Equals((SizeProps) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Width is scaled before the XOR, so swapped sizes hash differently: 10×20 gives
                // 3970 ^ 20 = 3990, and 20×10 gives 7940 ^ 10 = 7950.
                return (Width * 397) ^ Height;
            }
        }
    }
}
