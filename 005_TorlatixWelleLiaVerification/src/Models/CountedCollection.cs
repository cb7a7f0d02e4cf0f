using System;
using System.Collections.Generic;
using System.Linq;

namespace Torlatix.WelleLia.Verification.Models
{
	/// <summary>
	/// Page of items plus the total count across all pages; equality compares both.
	/// </summary>
	public sealed class CountedCollection<T> : IEquatable<CountedCollection<T>>
	{
		public T[] Items { get; set; }
		public int TotalCount { get; set; }

		public bool Equals(CountedCollection<T> other)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (ReferenceEquals(this, other)) { return true; }
			if (TotalCount != other.TotalCount) { return false; }
			// Items are compared by element, and the hash is computed from the elements, so two equal
			// instances with different arrays give the same hash.
			if (!ReferenceEquals(Items, null) && ReferenceEquals(other.Items, null)) { return false; }
			// When Items is null, the instances are equal only if other.Items is also null.
			return ReferenceEquals(Items, null) ? (Items == other.Items) : Items.SequenceEqual(other.Items);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null)) { return false; }
			if (ReferenceEquals(this, obj)) { return true; }
			return obj is CountedCollection<T> && Equals((CountedCollection<T>)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				return ((Items != null ? Items.Aggregate(17, (h, item) => h*31 + EqualityComparer<T>.Default.GetHashCode(item)) : 0)*397) ^ TotalCount;
			}
		}
	}
}
