/*
 * Holds a parsed double and exposes it through FormattedValueBase as a boxed object.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public class NumberValue : FormattedValueBase
	{
		public double Value { get; set; }

		public override object ValueObject => Value;
	}
}
