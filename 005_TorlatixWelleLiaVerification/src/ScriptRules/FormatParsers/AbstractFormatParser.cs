/*
 * Shared base for format parsers. It holds the sign, bracket, percent, space, zero and
 * decimal-separator characters and the digit sets, plus two helpers that normalise whitespace in
 * raw text.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public abstract class AbstractFormatParser
	{
		protected const char Minus = '-';
		protected const char Plus = '+';
		protected const char OpeningBracket = '(';
		protected const char ClosingBracket = ')';
		protected const char Percent = '%';
		protected const char Space = ' ';
		protected const char Zero = '0';
		protected const char DefaultDecimalSeparator = '.';
		protected const int FourDigitsYearDateLen = 8;
		protected const int TwoDigitsYearDateLen = 6;

		protected readonly char[] Digits;
		protected readonly char[] PositiveDigits;

		protected AbstractFormatParser()
		{
			PositiveDigits = "123456789".ToArray();
			// Digits is '0' followed by PositiveDigits, giving '0' through '9' in ascending order.
			Digits = new[] { Zero }.Concat(PositiveDigits).ToArray();
		}

		protected string ReplaceDoubleSpaces(string value)
		{
			// Any run of whitespace, including tabs and line breaks, becomes one space. For
			// example, "a \t\n b" becomes "a b".
			return Regex.Replace(value, @"\s+", " ");
		}

		protected string ReplaceNewLine(string value)
		{
			// The alternation tries \r before \r\n, so "a\r\nb" matches \r and \n separately and
			// becomes "a  b", with two spaces.
			return Regex.Replace(value, @"(\n|\r|\r\n)", " ");
		}
	}
}
