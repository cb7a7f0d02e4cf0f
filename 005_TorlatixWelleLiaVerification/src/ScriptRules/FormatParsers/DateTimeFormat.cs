/*
 * Describes a date-time layout by flags, component order and optional date and time delimiters,
 * with value equality and a matching hash over those four properties; Clone returns a memberwise
 * copy.
 */
using Torlatix.WelleLia.Verification.Models.Document.Validators;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public class DateTimeFormat
	{
		public DateTimeFlags Flags { get; set; }
		public DateComponentsOrder Order { get; set; }
		public char? DateDelimiter { get; set; }
		public char? TimeDelimiter { get; set; }

		protected bool Equals(DateTimeFormat other)
		{
			if ((Flags == other.Flags) && (Order == other.Order))
			{
				int? dateDelimiter = DateDelimiter;
				int? otherDateDelimiter = other.DateDelimiter;
				// Comparing HasValue as well as the value keeps a null delimiter distinct from
				// '\0', which GetValueOrDefault alone would treat as equal.
				if ((dateDelimiter.GetValueOrDefault() == otherDateDelimiter.GetValueOrDefault()) && (dateDelimiter.HasValue == otherDateDelimiter.HasValue))
				{
					dateDelimiter = TimeDelimiter;
					otherDateDelimiter = other.TimeDelimiter;
					return (dateDelimiter.GetValueOrDefault() == otherDateDelimiter.GetValueOrDefault()) && (dateDelimiter.HasValue == otherDateDelimiter.HasValue);
				}
			}
			return false;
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

			// Requiring the exact runtime type means a derived instance never equals a base one,
			// even with equal properties.
			if (obj.GetType() != GetType())
			{
				return false;
			}

			return Equals((DateTimeFormat)obj);
		}

		public override int GetHashCode()
		{
			// The 397 multiplications may overflow and wrap rather than throw, and they mix the
			// same four properties that Equals compares, so equal formats hash equally.
			unchecked
			{
				int hashCode = (int)Flags;
				hashCode = (hashCode * 397) ^ (int)Order;
				hashCode = (hashCode * 397) ^ DateDelimiter.GetHashCode();
				hashCode = (hashCode * 397) ^ TimeDelimiter.GetHashCode();
				return hashCode;
			}
		}

		public DateTimeFormat Clone()
		{
			return (DateTimeFormat)MemberwiseClone();
		}
	}
}
