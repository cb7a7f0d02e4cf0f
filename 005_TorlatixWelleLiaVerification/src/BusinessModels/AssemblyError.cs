/*
 * Holds an assembly error's display text and an array of positions, with value equality over both.
 * Equality and the hash both use the text and the Positions reference, and a null on either side
 * counts as 0 in the hash.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public sealed class AssemblyError : IEquatable<AssemblyError>
	{
		public string DisplayText { get; set; }
		public int[] Positions { get; set; }

		public bool Equals(AssemblyError other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			return string.Equals(DisplayText, other.DisplayText) && Equals(Positions, other.Positions);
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

			return obj is AssemblyError && Equals((AssemblyError)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Example: text hash 10 and positions hash 3 give (10 * 397) ^ 3 = 3973; unchecked
				// lets the product wrap instead of throwing.
				return ((DisplayText != null ? DisplayText.GetHashCode() : 0) * 397) ^ (Positions != null ? Positions.GetHashCode() : 0);
			}
		}
	}
}
