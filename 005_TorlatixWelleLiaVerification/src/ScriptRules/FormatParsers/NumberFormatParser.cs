/*
 * Converts number field text into a NumberValue and formats numbers back into display text. Parse
 * trims the input, splits off the currency parts through the base class, and then parses the text
 * as a long or a double depending on Validator.IsInteger. Each FindError method returns true as
 * soon as it records an error, and only a false return lets Parse check the validator's interval
 * and store the value. ConvertToString renders a number as plain text, picks the first entry of
 * _formats whose regex matches it, and formats it with that entry's separators and decimal places.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Validators;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	[TextFieldType(TextFieldType.Number)]
	public class NumberFormatParser : AbstractNumericFormatParser, IFormatParser<NumberValue>
	{
		/// <summary>
		/// Integer bound checked in FindErrorTryConvertIntegerNumber, 10^15 in both directions.
		/// </summary>
		private const long MaximumInt = 1000000000000000l;
		/// <summary>
		/// Bound for non-integer values, 10^12 in both directions; HasUndoubtedlySuggestion also
		/// uses it to filter candidates.
		/// </summary>
		private const double MaximumDouble = 1000000000000.0;

		/// <summary>
		/// FindFormat searches these in order, so an earlier entry wins when several match, and the
		/// first entry is the fallback when none matches.
		/// </summary>
		private readonly NumericFormat[] _formats = new[]
		{
			new NumericFormat {DecimalSeparator = '.', DecimalPlaces = 2, GroupSeparator = ' '},
			new NumericFormat(),
			new NumericFormat {DecimalSeparator = '.', DecimalPlaces = int.MaxValue},
			new NumericFormat {DecimalSeparator = '.', DecimalPlaces = 2, HasPercentSign = true},
		};

		public NumberFormatParser(NumberValidator numberValidator) : base(numberValidator, new string[0])
		{
		}

		public IConversionResult<NumberValue> Parse(string value)
		{
			var result = new ConversionResult<NumberValue> {Value = new NumberValue()};
			value = ReplaceDoubleSpaces(value).Trim();
			// Blank input ends here with an empty normalized string and a NumberValue left at its
			// default.
			if (string.IsNullOrEmpty(value))
			{
				result.NormalizedString = string.Empty;
				return result;
			}

			var currencyComponents = ParseCurrencyString(value);
			string stringForParsing = currencyComponents.ValueString;

			// math errors
			if (TryConvertNumber(value, stringForParsing, currencyComponents, result, out var suggestions, out var convertingResult))
			{
				// A true return means an error is already recorded on result, so the interval
				// check and value assignment are skipped.
				return result;
			}
			//iif it is not an error - fill some fields and check other errors
			if (!CheckNumberConstraint(convertingResult) && !result.HasConstraintError)
			{
				// Added only when no constraint error is present yet; %0, %1 and %2 become the
				// value, MinValue and MaxValue, e.g. 150 against 0..100 puts 150, 0 and 100 into
				// the message.
				result.FormatErrors.Add(Utils.GetNumberFormatErrorString(NumberParseResult.OutOfRange).Replace("%0", convertingResult.ToString()).Replace("%1", Validator.MinValue.ToString()).Replace("%2", Validator.MaxValue.ToString()));
			}
			result.Suggestions = suggestions;
			// The value is stored even when the interval check above added an error.
			result.Value.Value = convertingResult;

			return result;
		}

		/// <summary>
		/// Returns true when conversion produced an error, choosing the integer or double path by
		/// Validator.IsInteger; resultValue stays 0 in that case.
		/// </summary>
		private bool TryConvertNumber(string value, string stringForParsing, CurrencyComponents currencyComponents, ConversionResult<NumberValue> numberConversionResult, out IList<string> suggestions, out double resultValue)
		{
			suggestions = new List<string>();
			resultValue = 0;

			if (Validator.IsInteger)
			{
				if (FindErrorTryConvertIntegerNumber(value, stringForParsing, currencyComponents, numberConversionResult, out resultValue, out suggestions))
				{
					return true;
				}
			}
			else
			{
				if (FindErrorTryConvertDoubleNumber(value, stringForParsing, currencyComponents, numberConversionResult, out resultValue, out suggestions))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true if an error was recorded. On a parse failure the raw input becomes the
		/// normalized string, and nothing is added when a format error already exists.
		/// </summary>
		private bool FindErrorTryConvertDoubleNumber(string value, string stringForParsing, CurrencyComponents currencyComponents, ConversionResult<NumberValue> numberConversionResult, out double resultValue, out IList<string> suggestions)
		{
			resultValue = 0;

			var numberParseResult = TryNormalizeStringAndConvertToDouble(stringForParsing, true, out var dResult, out var resultString, out var normalizedString, out suggestions);
			if (numberParseResult != NumberParseResult.Ok)
			{
				//Conversion Errors:
				numberConversionResult.NormalizedString = value;
				if (numberConversionResult.HasFormatError)
				{
					return true;
				}
				switch (numberParseResult)
				{
					case NumberParseResult.NumberTooLarge:
					case NumberParseResult.ValueDoesntContainFractionalPart:
					case NumberParseResult.NotNumber:
						numberConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(numberParseResult));
						break;
					case NumberParseResult.AmbiguousValue:
						// An ambiguous reading is accepted when exactly one suggestion fits the
						// range and the interval; otherwise the suggestions are exposed along with
						// the ambiguity error.
						if (HasUndoubtedlySuggestion(suggestions, out dResult, out resultString))
						{
							numberParseResult = NumberParseResult.Ok;
							suggestions.Clear();
						}
						else
						{
							numberConversionResult.Suggestions = suggestions;
							numberConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(NumberParseResult.AmbiguousValue));
						}
						break;
				}
			}
			// Result codes that the switch does not handle still end the conversion here, without
			// adding a message.
			if (numberParseResult != NumberParseResult.Ok)
			{
				return true;
			}
			// A negative sign found by the currency parse is applied here, and a number that is
			// negative as well counts as not a number: IsNegative with 5 gives -5, while
			// IsNegative with -5 gives an error.
			if (currencyComponents.IsNegative)
			{
				if (dResult < 0)
				{
					numberConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(NumberParseResult.NotNumber));
					numberConversionResult.NormalizedString = value;
					return true;
				}
				else
				{
					dResult *= -1;
				}
			}
			currencyComponents.ValueString = normalizedString;
			// This is set before the range check, so an oversized value still gets its normalized
			// text.
			numberConversionResult.NormalizedString = currencyComponents.ToString();

			//iif it is not an error - fill some fields and check other errors
			if (dResult < -MaximumDouble || dResult > MaximumDouble)
			{
				if (!numberConversionResult.HasFormatError)
				{
					numberConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(NumberParseResult.NumberTooLarge));
				}
				return true;
			}


			resultValue = dResult;
			return false;
		}

		/// <summary>
		/// Mirrors the double path for long values with the larger 10^15 bound; ambiguity and
		/// missing-fraction results are treated as impossible here and throw.
		/// </summary>
		private bool FindErrorTryConvertIntegerNumber(string value, string stringForParsing, CurrencyComponents currencyComponents, ConversionResult<NumberValue> numberConversionResult, out double resultValue, out IList<string> suggestions)
		{
			resultValue = 0;

			var numberParseResult = TryNormalizeStringAndConvertToInt(stringForParsing, true, out var iResult, out var resultString, out var normalizedString, out suggestions);
			if (numberParseResult != NumberParseResult.Ok)
			{
				//Conversion Errors:
				numberConversionResult.NormalizedString = value;
				if (numberConversionResult.HasFormatError)
				{
					return true;
				}
				switch (numberParseResult)
				{
					case NumberParseResult.NumberTooLarge:
					case NumberParseResult.NotNumber:
						numberConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(numberParseResult));
						break;
					case NumberParseResult.AmbiguousValue:
					case NumberParseResult.ValueDoesntContainFractionalPart:
						throw new InvalidOperationException();
				}
			}
			if (numberParseResult != NumberParseResult.Ok)
			{
				return true;
			}
			if (currencyComponents.IsNegative)
			{
				if (iResult < 0)
				{
					numberConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(NumberParseResult.NotNumber));
					numberConversionResult.NormalizedString = value;
					return true;
				}
				else
				{
					iResult *= -1;
				}
			}

			currencyComponents.ValueString = normalizedString;
			numberConversionResult.NormalizedString = currencyComponents.ToString();
			//iif it is not an error - fill some fields and check other errors
			if (iResult < -MaximumInt || iResult > MaximumInt)
			{
				if (!numberConversionResult.HasFormatError)
				{
					numberConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(NumberParseResult.NumberTooLarge));
				}
				return true;
			}

			resultValue = iResult;
			return false;
		}

		public string ConvertToString(object newValue, string oldValue)
		{
			double number;
			try
			{
				number = Convert.ToDouble(newValue);
			}
			catch (Exception)
			{
				return null;
			}

			var culture = CultureInfo.CurrentCulture;
			// Builds fixed six-decimal text with '.' as the separator and no trailing zeros:
			// 1234.5 becomes "1234.500000" and then "1234.5", and 0 ends as "0" once the dangling
			// dot is cut.
			string doubleString = number.ToString("f6", culture);
			doubleString = doubleString.Replace(culture.NumberFormat.NumberDecimalSeparator[0], '.');
			doubleString = doubleString.TrimEnd('0');
			if (doubleString.Length > 1 && doubleString.Last() == '.')
			{
				doubleString = doubleString.Substring(0, doubleString.Length - 1);
			}


			// For "1234.5" the first format matches and the result is "1 234.5"; the six-digit
			// text only drives format matching, while FormatNumber receives the original number.
			var format = FindFormat(doubleString) ?? _formats.First();

			return FormatNumber(number, format);
		}

		/// <summary>
		/// Decimal places are 0 for integer validators and otherwise capped at 8, so the unbounded
		/// format shows at most 8 digits. The percent suffix is appended as text, and the number is
		/// not multiplied by 100.
		/// </summary>
		private string FormatNumber(double number, NumericFormat format)
		{
			string groupSeparator = format.GroupSeparator?.ToString() ?? string.Empty;
			string decimalSeparator = format.DecimalSeparator?.ToString() ?? string.Empty;
			int decimalPlaces = Validator.IsInteger ? 0 : Math.Min(format.DecimalPlaces, 8);
			string percent = format.HasPercentSign ? " %" : string.Empty;

			// With 2 places this gives "#,0.##", which groups thousands and drops unneeded
			// trailing decimals; with 0 places the value is rounded to a whole number.
			string formatString = "#,0." + new string('#', decimalPlaces);
			var numberFormatInfo = new NumberFormatInfo()
			{
				NumberDecimalSeparator = decimalSeparator,
				NumberGroupSeparator = groupSeparator
			};

			return number.ToString(formatString, numberFormatInfo) + percent;

		}

		/// <summary>
		/// Returns null when no format's regex matches the text.
		/// </summary>
		private NumericFormat FindFormat(string value)
		{
			return _formats.FirstOrDefault(format => Regex.IsMatch(value, GetFormatRegex(format)));
		}

		/// <summary>
		/// Builds an anchored pattern from an optional sign, digits optionally grouped by the
		/// separator, an optional fraction and, for percent formats, an optional trailing %. For
		/// the first format this yields ^[+-]?\s*[0-9]{0,3}( ?([0-9]{3}))*(.[0-9]{1,2})?$
		/// </summary>
		private string GetFormatRegex(NumericFormat format)
		{
			string GetGroupSeparatedDigitRegex(string sep)
			{
				return $@"[0-9]{{0,3}}({sep}?([0-9]{{3}}))*";
			}

			string GetStictedDigitsRegex(int num)
			{
				return $@"[0-9]{{1,{num}}}";
			}
			const string optionalSignRegex = @"[+-]?\s*";

			string regexByGroupSeparator;
			if (format.GroupSeparator.HasValue)
			{
				string gs = format.GroupSeparator.ToString();
				// A backslash separator is doubled so the regex reads it literally.
				if (gs == @"\")
				{
					gs = @"\\";
				}
				regexByGroupSeparator = GetGroupSeparatedDigitRegex(gs);
			}
			else
			{
				regexByGroupSeparator = @"[0-9]+";
			}
			// Zero decimal places allows no fractional part. int.MaxValue allows any number of
			// fraction digits, and any other count allows from one up to that many.
			if (format.DecimalPlaces != 0)
			{
				string decimalPlacesRegex = string.Empty;
				string decsep = format.DecimalSeparator.ToString();
				if (decsep == @"\")
				{
					decsep = @"\\";
				}
				decimalPlacesRegex += decsep;
				decimalPlacesRegex += format.DecimalPlaces == int.MaxValue ? @"[0-9]+" : GetStictedDigitsRegex(format.DecimalPlaces);
				regexByGroupSeparator = regexByGroupSeparator + "(" + decimalPlacesRegex + ")?";
			}
			string regexByPercentSign = regexByGroupSeparator;
			if (format.HasPercentSign)
			{
				regexByPercentSign += @"\s*%?";
			}

			return "^" + optionalSignRegex + regexByPercentSign + "$";
		}

		/// <summary>
		/// Without an interval check there is nothing to choose between readings, so the ambiguity
		/// stays an error.
		/// </summary>
		private bool HasUndoubtedlySuggestion(IEnumerable<string> suggestions, out double resultValue, out string resultString)
		{
			resultValue = 0;
			resultString = string.Empty;
			if (!Validator.CheckInterval)
			{
				return false;
			}
			// The query is lazy, so Count and each Single parse the suggestions again. If
			// CheckNumberConstraint rejects 1.234 and accepts 1234, only 1234 remains, and it is
			// returned.
			var results = suggestions.Select(suggestion =>
				{
					var parseResult = TryNormalizeStringAndConvertToDouble(suggestion, true, out var dRes, out var resString, out var _, out var __);
					return new { parseResult, res = dRes, resString };
				})
				.Where(triple => (triple.res >= -MaximumDouble && triple.res <= MaximumDouble))
				.Where(triple => CheckNumberConstraint(triple.res));

			if (results.Count() != 1)
			{
				return false;
			}

			resultValue = results.Single().res;
			resultString = results.Single().resString;
			return true;
		}

		/// <summary>
		/// Gets clean numeric text from the base class, then parses it with the invariant culture
		/// and NumberStyles.Any; a TryParse failure is reported as NumberTooLarge.
		/// </summary>
		private NumberParseResult TryNormalizeStringAndConvertToDouble(string value, bool isPercentEnabled, out double result, out string resultString, out string normalizedString, out IList<string> suggestions)
		{
			result = 0;

			var parseResult = TryGetStringToConvertToNumber(value, isPercentEnabled, out resultString, out normalizedString, out suggestions);
			if (parseResult != NumberParseResult.Ok)
			{
				return parseResult;
			}

			if (!double.TryParse(resultString, NumberStyles.Any, CultureInfo.InvariantCulture, out result))
			{
				return NumberParseResult.NumberTooLarge;
			}

			return NumberParseResult.Ok;
		}

		/// <summary>
		/// Same as the double version, but parses a long with long.TryParse's default style and
		/// current culture; any failure, such as more than 19 digits, is reported as
		/// NumberTooLarge.
		/// </summary>
		private NumberParseResult TryNormalizeStringAndConvertToInt(string value, bool isPercentEnabled, out long result, out string resultString, out string normalizedString, out IList<string> suggestions)
		{
			result = 0;
			var parseResult = TryGetStringToConvertToNumber(value, isPercentEnabled, out resultString, out normalizedString, out suggestions);
			if (parseResult != NumberParseResult.Ok)
			{
				return parseResult;
			}

			if (!long.TryParse(resultString, out result))
			{
				return NumberParseResult.NumberTooLarge;
			}

			return NumberParseResult.Ok;
		}
	}
}
