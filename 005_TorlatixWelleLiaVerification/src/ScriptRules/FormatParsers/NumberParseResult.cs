/*
 * Lists the outcomes of parsing a number, with Ok first so that it is the default value, 0.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public enum NumberParseResult
	{
		Ok,
		NotNumber,
		NumberTooLarge,
		OutOfRange,
		AmbiguousValue,
		ValueDoesntContainFractionalPart
	}
}
