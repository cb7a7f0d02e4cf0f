/*
 * Lists the kinds of failure only, with no member standing for success.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public enum DateTimeParseResult
	{
		IncorrectDateTime,
		OutOfRange,
		DateTypeMismatch,
		TimeTypeMismatch
	}
}
