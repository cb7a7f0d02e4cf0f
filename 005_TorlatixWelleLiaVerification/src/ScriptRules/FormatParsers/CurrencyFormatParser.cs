/*
 * Turns currency text into a CurrencyValue stored as a long with four implied decimal places, and
 * formats a number back in the style of an earlier text. Parse collapses spaces, trims and splits
 * the input with ParseCurrencyString, then validates the digits with
 * TryGetStringToConvertToNumber. It then scales the number, applies the sign and range check, and
 * rebuilds NormalizedString from the components. ConvertToString reads the order and bracket style
 * of the old text through GetFormat and renders the new number with NormalizeCurrency.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Validators;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
    [TextFieldType(TextFieldType.Currency)]
    public class CurrencyFormatParser : AbstractNumericFormatParser, IFormatParser<CurrencyValue>
    {
        public CurrencyFormatParser(CurrencyValidator currencyValidator)
            : base(currencyValidator, currencyValidator.PossibleCurrencySymbols)
        {
        }

        /// <summary>
        /// Empty input gives an empty NormalizedString and no Value. Text with no number beside the
        /// symbol returns only the rendered components. On a parse failure the message from
        /// Utils.GetNumberFormatErrorString is added and Value stays unset; an ambiguous input also
        /// gets suggestions rendered with its original symbol.
        /// </summary>
        public IConversionResult<CurrencyValue> Parse(string value)
        {
            var currencyConversionResult = new ConversionResult<CurrencyValue>();

            value = ReplaceDoubleSpaces(value).Trim();
            if (string.IsNullOrEmpty(value))
            {
                currencyConversionResult.NormalizedString = string.Empty;
                return currencyConversionResult;
            }

            var currencyComponents = ParseCurrencyString(value);
            currencyConversionResult.NormalizedString = currencyComponents.ToString();
            if (string.IsNullOrEmpty(currencyComponents.ValueString))
            {
                return currencyConversionResult;
            }

            IList<string> suggestions;
            var numberParseResult = TryNormalizeStringAndConvertToFixedNumber(currencyComponents.ValueString,
                false, out var resultValue, out _, out var normalizedString, out suggestions);
            if (numberParseResult != NumberParseResult.Ok)
            {
                if (!currencyConversionResult.HasFormatError)
                {
                    if (numberParseResult == NumberParseResult.AmbiguousValue)
                    {
                        AddCurrencySymbolToSuggestions(currencyComponents, suggestions);
                        currencyConversionResult.Suggestions = suggestions;
                    }

                    currencyConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(numberParseResult));
                }

                if (numberParseResult != NumberParseResult.Ok)
                {
                    return currencyConversionResult;
                }
            }

            // The sign is applied to the already scaled number, so "-$ 1.5" with '.' as decimal
            // yields -15000.
            if (currencyComponents.IsNegative)
            {
                resultValue *= -1;
            }

            return this.FormCurrencyConversionResult(currencyComponents, normalizedString, currencyConversionResult, resultValue, suggestions);
        }

        /// <summary>
        /// The range check compares the scaled long against MinValue and MaxValue. A failure is
        /// added to FormatErrors, with %0, %1 and %2 replaced by the value and the two bounds.
        /// </summary>
        private IConversionResult<CurrencyValue> FormCurrencyConversionResult(CurrencyComponents currencyComponents, string normalizedString,
            ConversionResult<CurrencyValue> currencyConversionResult, long resultValue, IList<string> suggestions)
        {
            currencyComponents.ValueString = normalizedString;
            currencyConversionResult.NormalizedString = currencyComponents.ToString();
            currencyConversionResult.Value = new CurrencyValue
            {
                Type = currencyComponents.CurrencySymbol,
                Value = resultValue
            };

            if (!CheckNumberConstraint(resultValue) && !currencyConversionResult.HasConstraintError)
            {
                currencyConversionResult.FormatErrors.Add(Utils.GetNumberFormatErrorString(NumberParseResult.OutOfRange)
                    .Replace("%0", resultValue.ToString())
                    .Replace("%1", this.Validator.MinValue.ToString())
                    .Replace("%2", this.Validator.MaxValue.ToString()));
            }

            currencyConversionResult.Suggestions = suggestions;

            return currencyConversionResult;
        }

        /// <summary>
        /// Any value that Convert.ToDecimal rejects returns null instead of throwing.
        /// </summary>
        public string ConvertToString(object newValue, string oldValue)
        {
            decimal decimalValue;
            try
            {
                decimalValue = Convert.ToDecimal(newValue);
            }
            catch (Exception)
            {
                return null;
            }

            var currencyFormat = GetFormat(oldValue);
            return this.NormalizeCurrency(currencyFormat, decimalValue);
        }

        /// <summary>
        /// Formats the absolute value with a custom pattern and the format's separators, then
        /// restores the sign through CurrencyComponents with an empty symbol. With
        /// MinNumberOfDigitsInIntegerPart 1 and two decimal digits the pattern is "#,0.##", so
        /// 1234.5 becomes "1,234.5" with ',' grouping and '.' decimal.
        /// </summary>
        private string NormalizeCurrency(CurrencyFormat format, decimal value)
        {
            var absValue = Math.Abs(value);
            var maxDigitsAfterDecimal = Math.Min(format.MaxNumberOfDigitsAfterDecimal, 4);
            var digitGroupingSymbol = format.DigitGroupingSymbol.ToString();
            var decimalSymbol = format.DecimalSymbol.ToString();

            var formatString = $"#{new string('0', Math.Max(0, format.MinNumberOfDigitsInIntegerPart - 1))},0.{new string('#', maxDigitsAfterDecimal)}";
            var numberFormatInfo = new NumberFormatInfo
            {
                NumberDecimalSeparator = decimalSymbol,
                NumberGroupSeparator = digitGroupingSymbol
            };
            var result = absValue.ToString(formatString, numberFormatInfo);
            return new CurrencyComponents
            {
                ValueString = result,
                CurrencySymbol = string.Empty,
                Order = format.ComponentsOrder,
                IsNegative = absValue != value,
                UseBracketsForNegativeValue = format.UseBracketsForNegativeValue
            }.ToString();
        }

        /// <summary>
        /// Only the order and bracket style come from oldValue. Digit limits come from the
        /// validator, and the separators and integer digit count keep a new CurrencyFormat's
        /// values. If oldValue holds no number, the untouched new format is returned.
        /// </summary>
        private CurrencyFormat GetFormat(string oldValue)
        {
            var currencyFormat = new CurrencyFormat();
            var currencyComponents = ParseCurrencyString(oldValue);
            if (string.IsNullOrEmpty(currencyComponents.ValueString))
            {
                return currencyFormat;
            }

            currencyFormat.MinNumberOfDigitsAfterDecimal = 0;

            if (this.Validator.IsInteger)
            {
                currencyFormat.MaxNumberOfDigitsAfterDecimal = 0;
            }
            else
            {
                if (this.Validator.FractionalPartObligatory)
                {
                    currencyFormat.MinNumberOfDigitsAfterDecimal = 2;
                }

                currencyFormat.MaxNumberOfDigitsAfterDecimal = Validator.FractionalPartCanBeLongerThanTwoDigits ? 4 : 2;
            }

            currencyFormat.ComponentsOrder = currencyComponents.Order;
            currencyFormat.UseBracketsForNegativeValue = currencyComponents.UseBracketsForNegativeValue;
            return currencyFormat;
        }

        /// <summary>
        /// Renders each suggestion in place through components, which leaves components.ValueString
        /// set to the last suggestion.
        /// </summary>
        private void AddCurrencySymbolToSuggestions(CurrencyComponents components, IList<string> suggestions)
        {
            for (var index = 0; index < suggestions.Count; index++)
            {
                components.ValueString = suggestions[index];
                suggestions[index] = components.ToString();
            }
        }

        /// <summary>
        /// Ok results carry the number multiplied by 10,000; text that long.TryParse rejects is
        /// reported as NumberTooLarge.
        /// </summary>
        private NumberParseResult TryNormalizeStringAndConvertToFixedNumber(string value, bool isPercentEnabled,
            out long result, out string resultString, out string normalizedString, out IList<string> suggestions)
        {
            result = 0;

            var numberParseResult = TryGetStringToConvertToNumber(value, isPercentEnabled, out resultString,
                out normalizedString, out suggestions);
            if (numberParseResult != NumberParseResult.Ok)
            {
                return numberParseResult;
            }

            resultString = this.PrepareStringToConvertToFixedNumber(resultString);

            if (!long.TryParse(resultString, out result))
            {
                return NumberParseResult.NumberTooLarge;
            }

            return NumberParseResult.Ok;
        }

        /// <summary>
        /// Pads or cuts the fraction to exactly four digits and drops the point, without rounding:
        /// "1234.5" gives "12345000", "7" gives "70000" and "1.23456" gives "12345".
        /// </summary>
        private string PrepareStringToConvertToFixedNumber(string value)
        {
            var decPos = value.IndexOf('.');
            if (decPos == -1)
            {
                return value + new string('0', 4);
            }

            var fractionalPartLength = value.Length - decPos - 1;
            var fractionalPart = value.Substring(decPos + 1);
            if (fractionalPartLength < 4)
            {
                fractionalPart += new string('0', 4 - fractionalPartLength);
            }
            else if (fractionalPartLength > 4)
            {
                fractionalPart = fractionalPart.Substring(0, 4);
            }

            return value.Substring(0, decPos) + fractionalPart;
        }
    }
}
