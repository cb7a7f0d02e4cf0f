/*
 * Holds a parsed DateTime and exposes it through FormattedValueBase as an object.
 */
using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public class DateTimeValue : FormattedValueBase
	{
		public DateTime Value { get; set; }

		public override object ValueObject => Value;
	}
}
