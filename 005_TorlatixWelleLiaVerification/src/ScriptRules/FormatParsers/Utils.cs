/*
 * Shared helpers for the format parsers: they strip whitespace and map parse results and date
 * segment orders to display strings from the Rules resources.
 */
using System.Linq;

using Torlatix.WelleLia.Verification.Models.Document.Validators;

using Rules = Torlatix.WelleLia.Verification.App_GlobalResources.Rules;
using DateSegmentsOrder = Torlatix.WelleLia.Verification.BusinessModels.Validation.DateSegmentsOrder;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public static class Utils
	{
		/// <summary>
		/// Removes every whitespace character, not only spaces; a null input throws from the LINQ
		/// call.
		/// </summary>
		public static string RemoveWhitespace(string input)
		{
			return new string(input.Where(c => !char.IsWhiteSpace(c)).ToArray());
		}

		public static string GetDateTimeFormatErrorString(this DateTimeParseResult result)
		{
			switch (result)
			{
				case DateTimeParseResult.DateTypeMismatch:
					return Rules.FieldValueDatetimeTypeMismatch;
				case DateTimeParseResult.TimeTypeMismatch:
					return Rules.FieldValueTimeTypeMismatch;
				case DateTimeParseResult.IncorrectDateTime:
					return Rules.DatetimeIsIncorrect;
				case DateTimeParseResult.OutOfRange:
					return Rules.FieldValueDatetimeOutOfRange;
				// Any other result code yields null.
				default: return null;
			}
		}

		public static string GetNumberFormatErrorString(this NumberParseResult result)
		{
			switch (result)
			{
				// Success maps to an empty string while unlisted codes give null, so callers can
				// tell the two apart.
				case NumberParseResult.Ok:
					return string.Empty;
				case NumberParseResult.NotNumber:
					return Rules.FormatErrorNumberTypeMismatch;
				case NumberParseResult.AmbiguousValue:
					return Rules.FormatErrorIntegerOrReal;
				case NumberParseResult.ValueDoesntContainFractionalPart:
					return Rules.FieldValueDoesntContainFractionalPart;
				case NumberParseResult.OutOfRange:
					// NumberFormatParser replaces %0, %1 and %2 in whatever this message contains.
					return Rules.FieldValueDatetimeOutOfRange;
				case NumberParseResult.NumberTooLarge:
					return Rules.NumberTooLarge;
				default:
					return null;
			}
		}

		/// <summary>
		/// Gives a fixed pattern with a two-digit year for each listed order, or null for any other
		/// value.
		/// </summary>
		public static string GetDateSegmentOrderString(this DateSegmentsOrder order)
		{
			switch (order)
			{
				case DateSegmentsOrder.DayMonthYear:
					return "DD/MM/YY";
				case DateSegmentsOrder.MonthDayYear:
					return "MM/DD/YY";
				case DateSegmentsOrder.YearMonthDay:
					return "YY/MM/DD";
			}
			return null;
		}
	}
}
