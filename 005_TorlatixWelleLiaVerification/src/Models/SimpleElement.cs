/*
 * An id and name pair with value equality: two elements are equal when both Id and Name match,
 * with two null names counting as equal. The hash mixes both, so Id 1 with a null Name gives 397.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models
{
	public sealed class SimpleElement : IEquatable<SimpleElement>
	{
		public int Id { get; set; }
		public string Name { get; set; }

		public bool Equals(SimpleElement other)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (ReferenceEquals(this, other)) { return true; }
			return Id == other.Id && string.Equals(Name, other.Name);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null)) { return false; }
			if (ReferenceEquals(this, obj)) { return true; }
			return obj is SimpleElement && Equals((SimpleElement)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return (Id*397) ^ (Name != null ? Name.GetHashCode() : 0);
			}
		}
	}
}
