/*
 * Describes a number's layout: optional decimal and group separators, the number of decimal
 * places, and a percent-sign flag.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public class NumericFormat
	{
		public char? DecimalSeparator { get; set; }

		public char? GroupSeparator { get; set; }

		public int DecimalPlaces { get; set; }

		public bool HasPercentSign { get; set; }
	}
}
