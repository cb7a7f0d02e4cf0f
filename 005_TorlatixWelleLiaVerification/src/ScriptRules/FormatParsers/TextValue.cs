/*
 * Wraps a string text value and returns it as ValueObject.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public class TextValue : FormattedValueBase
	{
		public string Value { get; set; }
		public override object ValueObject => Value;
	}
}
