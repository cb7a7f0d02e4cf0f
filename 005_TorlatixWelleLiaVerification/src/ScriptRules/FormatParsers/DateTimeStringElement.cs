/*
 * Holds one parsed date-time segment with its kind, text and numeric value. Next starts empty, or
 * holding the given value when one is passed.
 */
using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public class DateTimeStringElement
	{
		public IList<int> Next { get; } = new List<int>();
		public DateTimeStringElement(DateTimeElement dateTimeElement, int? next)
		{
			DateTimeElement = dateTimeElement;
			if (next.HasValue)
			{
				Next.Add(next.Value);
			}
		}

		public DateTimeStringElement(DateTimeElement dateTimeElement) : this(dateTimeElement, null)
		{
		}

		public DateTimeElement DateTimeElement { get; }
		public string Element { get; set; }
		public int Value { get; set; }
	}
}
