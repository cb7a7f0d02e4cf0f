/*
 * Splits numeric or currency text into sign, currency symbol and number text, then checks and
 * normalizes the number against the separators and rules of a NumberValidator. ParseCurrencyString
 * takes off a sign and then looks for a known symbol, first before the digits and then after them,
 * producing a CurrencyComponents. Derived parsers pass that ValueString to
 * TryGetStringToConvertToNumber. That method runs NormalizeSeparators to settle the decimal and
 * group separators and IsNumberString to validate the shape. It returns a display form and an
 * invariant form that uses '.' as the decimal point and has no grouping. CheckNumberConstraint
 * applies the validator's range afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using CurrencyComponentsOrder = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.CurrencyComponentsOrder;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
    public abstract class AbstractNumericFormatParser : AbstractFormatParser
    {
        /// <summary>
        /// Accepted symbols, matched by exact string equality in HasCurrencySymbol.
        /// </summary>
        private readonly string[] _currencySymbols;
        protected readonly NumberValidator Validator;

        protected AbstractNumericFormatParser(NumberValidator validator, string[] currencySymbols)
        {
            Validator = validator;
            _currencySymbols = currencySymbols;
        }

        /// <summary>
        /// Returns components whose ValueString holds the remaining number text; whitespace-only
        /// input keeps the untrimmed original as ValueString. Example with "$" among the symbols:
        /// "$ -100" has prefix "$ -". ProcessSign strips the trailing '-' and sets SymbolSignValue,
        /// the symbol is cut out leaving "-100", and the sign parse then yields IsNegative with
        /// ValueString "100".
        /// </summary>
        protected CurrencyComponents ParseCurrencyString(string valueToParse)
        {
            var valueString = valueToParse.Trim();
            var currencyComponents = new CurrencyComponents();
            if (string.IsNullOrEmpty(valueString))
            {
                currencyComponents.ValueString = valueToParse;
                return currencyComponents;
            }

            currencyComponents.ValueString = valueString;

            // A leading '-' or '+', or enclosing parentheses when allowed, is taken off first; if
            // nothing is left, the trimmed unstripped components are returned instead of the copy.
            var signedComponents = ParseSignFromValue(currencyComponents);
            if(string.IsNullOrEmpty(signedComponents.ValueString))
            {
                return currencyComponents;
            }
            // Comparing the strings tells whether that first pass removed anything, so the prefix
            // and postfix steps do not parse a second sign.
            var signAlreadyParsed = signedComponents.ValueString != currencyComponents.ValueString;
            currencyComponents = signedComponents;
            valueString = signedComponents.ValueString;
            // Prefix and postfix are the runs before the first and after the last digit.
            // Parentheses count as part of the number when allowed, so "(" is never taken for part
            // of a symbol.
            IEnumerable<char> symbols = Digits;
            if (Validator.CanHaveParentheses)
            {
                symbols = symbols.Concat(new[] { '(', ')' });
            }

            var seekedSymbols = symbols.ToArray();

            var valuePrefixString = new string(valueString.TakeWhile(c => !seekedSymbols.Contains(c)).ToArray()).Trim();
            if (!string.IsNullOrEmpty(valuePrefixString))
            {
                // null means the prefix is no known symbol. ProcessPrefix sets Order on the shared
                // currencyComponents before checking, so that Order remains when control falls
                // through to the postfix.
                var possibleCurrencyParseResult = ProcessPrefix(valuePrefixString, currencyComponents, signAlreadyParsed, valueString);
                if (possibleCurrencyParseResult != null)
                {
                    return possibleCurrencyParseResult;
                }
            }

            var valuePostfixString = new string(valueString.Reverse().TakeWhile(c => !seekedSymbols.Contains(c)).Reverse().ToArray()).Trim();
            if (!string.IsNullOrEmpty(valuePostfixString))
            {
                // Both are passed by ref because a bare trailing '-' is consumed here: "100-"
                // leaves valueString "100" and sets signAlreadyParsed, with IsNegative already set
                // on currencyComponents.
                var possibleCurrencyParseResult = ProcessPostfix(valuePostfixString, currencyComponents, ref signAlreadyParsed, ref valueString);
                if (possibleCurrencyParseResult != null)
                {
                    return possibleCurrencyParseResult;
                }
            }

            currencyComponents.ValueString = valueString;
            // A sign parse runs here only if no earlier step took one. Its result is returned when
            // a symbol or number text is left; otherwise the unparsed components are returned.
            var finalSignedComponents = signAlreadyParsed ? currencyComponents : ParseSignFromValue(currencyComponents);
            if (!string.IsNullOrEmpty(finalSignedComponents.CurrencySymbol) || !string.IsNullOrEmpty(finalSignedComponents.ValueString))
            {
                return finalSignedComponents;
            }

            return currencyComponents;
        }

        /// <summary>
        /// Drops one sign from the prefix text, checking the end before the start. A trailing sign
        /// means the symbol comes first (SymbolSignValue), a leading one means SignSymbolValue.
        /// Only this local text loses the sign; the sign stays in the value text, where
        /// ParseSignFromValue later finds it.
        /// </summary>
        private void ProcessSign(ref string value, CurrencyComponents result)
        {
            var start = value.First();
            var end = value.Last();
            if (end == '-' || end == '+')
            {
                value = value.Substring(0, value.Length - 1);
                result.Order = CurrencyComponentsOrder.SymbolSignValue;
            }
            else if (start == '-' || start == '+')
            {
                value = value.Substring(1);
                result.Order = CurrencyComponentsOrder.SignSymbolValue;
            }
        }

        /// <summary>
        /// Returns null when the prefix is no known symbol. Otherwise it cuts the first occurrence
        /// of the prefix text out of currencyString and joins the text from either side, so "$
        /// -100" becomes "-100". A sign parse then runs on that text if none was taken yet.
        /// </summary>
        private CurrencyComponents ProcessPrefix(string value, CurrencyComponents result, bool signAlreadyParsed, string currencyString)
        {
            result.Order = CurrencyComponentsOrder.SignSymbolValue;
            // A one-character prefix is never treated as a sign, so a lone "$" goes straight to
            // symbol matching.
            if (value.Length > 1 && !signAlreadyParsed)
            {
                ProcessSign(ref value, result);
            }

            value = value.Trim();
            var valueToCompare = value;
            if (!HasCurrencySymbol(ref valueToCompare))
            {
                return null;
            }

            var indexOfCurrencyValueString = currencyString.IndexOf(value, StringComparison.Ordinal);
            var valPrefix = currencyString.Substring(0, indexOfCurrencyValueString).Trim();
            var valPostfix = currencyString.Substring(indexOfCurrencyValueString + value.Length).Trim();

            result.CurrencySymbol = valueToCompare;
            result.ValueString = valPrefix + valPostfix;
            if (!signAlreadyParsed)
            {
                return ParseSignFromValue(result);
            }

            return result;
        }

        /// <summary>
        /// Mirrors ProcessPrefix for the text after the last digit, but cuts the last occurrence. A
        /// leading '-' in the postfix counts as a right-side minus only when the validator allows
        /// it. For example "100- $" gives postfix "- $", which sets ValueSignSymbol and IsNegative,
        /// then matches "$" and leaves "100".
        /// </summary>
        private CurrencyComponents ProcessPostfix(string value, CurrencyComponents result, ref bool signAlreadyParsed, ref string currencyString)
        {
            var valuePostfixString = value;
            if (!signAlreadyParsed && valuePostfixString.Any() && Validator.CanHaveMinusOnRight && valuePostfixString.First() == '-')
            {
                valuePostfixString = valuePostfixString.Substring(1).Trim();
                result.Order = CurrencyComponentsOrder.ValueSignSymbol;
                result.IsNegative = true;
                signAlreadyParsed = true;
            }
            // A postfix that was only the minus holds no symbol. The postfix length is cut off the
            // end of currencyString, and null tells the caller to continue with the shortened
            // text.
            if (string.IsNullOrEmpty(valuePostfixString))
            {
                currencyString = currencyString.Substring(0, currencyString.Length - value.Length);
                return null;
            }

            if (!HasCurrencySymbol(ref valuePostfixString))
            {
                return null;
            }

            var indexOfCurrencyValueString = currencyString.LastIndexOf(value, StringComparison.Ordinal);
            var valPrefix = currencyString.Substring(0, indexOfCurrencyValueString).Trim();
            var valPostfix = currencyString.Substring(indexOfCurrencyValueString + value.Length).Trim();

            result.CurrencySymbol = valuePostfixString;
            result.ValueString = valPrefix + valPostfix;
            if (!signAlreadyParsed)
            {
                return ParseSignFromValue(result);
            }

            return result;
        }

        /// <summary>
        /// Tries an exact match first. Otherwise it strips leading '=', space, ',' and '.' and
        /// retries, writing the stripped text back through ref so callers store the clean symbol:
        /// ",$" becomes "$".
        /// </summary>
        private bool HasCurrencySymbol(ref string value)
        {
            if (_currencySymbols.Contains(value))
            {
                return true;
            }

            value = value.TrimStart('=', ' ', ',', '.');
            return !string.IsNullOrEmpty(value) && _currencySymbols.Contains(value);
        }

        /// <summary>
        /// Works on a shallow copy, so the argument is left unchanged. A leading '-' marks the
        /// value negative and a leading '+' is just dropped; only one sign is removed. Without a
        /// leading sign and with parentheses allowed, "(100)" becomes "100" with IsNegative and
        /// UseBracketsForNegativeValue set.
        /// </summary>
        private CurrencyComponents ParseSignFromValue(CurrencyComponents currencyComponents)
        {
            var result = currencyComponents.ShallowCopy();
            if (string.IsNullOrEmpty(result.ValueString))
            {
                return result;
            }

            var first = result.ValueString.First();
            if (first == '-')
            {
                result.IsNegative = true;
            }
            if (first == '-' || first == '+')
            {
                result.ValueString = result.ValueString.Substring(1);
                return result;
            }

            var last = result.ValueString.Last();
            if (Validator.CanHaveParentheses && first == '(' && last == ')')
            {
                result.IsNegative = true;
                result.UseBracketsForNegativeValue = true;
                result.ValueString = result.ValueString.Substring(1, result.ValueString.Length - 2).Trim();
            }

            return result;
        }

        /// <summary>
        /// On Ok, resultString is the invariant form and normalizedString the display form. With
        /// '.' grouping and ',' decimal, "1.234,5" gives normalizedString "1.234,5" and
        /// resultString "1234.5". Non-empty text without a digit is NotNumber at once; empty text
        /// yields Ok with empty outputs.
        /// </summary>
        protected NumberParseResult TryGetStringToConvertToNumber(string value,
            bool isPercentEnabled, out string resultString, out string normalizedString, out IList<string> suggestions)
        {
            suggestions = new List<string>();
            resultString = string.Empty;
            normalizedString = string.Empty;

            if (!string.IsNullOrEmpty(value) && value.IndexOfAny(this.Digits) == -1)
            {
                return NumberParseResult.NotNumber;
            }

            var result = NormalizeSeparators(value, out resultString, out var groupSep, out var decSep, suggestions);

            switch (result)
            {
                case NumberParseResult.Ok:
                case NumberParseResult.AmbiguousValue:
                    // NormalizeSeparators enforces an obligatory fraction only when some separator
                    // is present; this catches separator-free text such as "100".
                    if (!Validator.IsInteger && Validator.FractionalPartObligatory && decSep == null && !string.IsNullOrEmpty(resultString))
                    {
                        return NumberParseResult.ValueDoesntContainFractionalPart;
                    }

                    string percentSeparator = string.Empty;
                    // A trailing '%' is set aside so it cannot fail the digit checks, and is
                    // re-added only to normalizedString.
                    if (isPercentEnabled && resultString.Length > 0 && resultString.Last() == '%')
                    {
                        percentSeparator = '%'.ToString();
                        resultString = resultString.Remove(resultString.Length - 1);
                    }

                    if (!IsNumberString(resultString, decSep, groupSep))
                    {
                        // One retry after trimming '/', '\\' and '|' from both ends, so "100/"
                        // passes on the second check.
                        resultString = this.RemoveGarbage(resultString);
                        if (string.IsNullOrEmpty(resultString))
                        {
                            return NumberParseResult.NotNumber;
                        }

                        if (!IsNumberString(resultString, decSep, groupSep))
                        {
                            return NumberParseResult.NotNumber;
                        }
                    }

                    // An ambiguous value is returned after the shape checks but before
                    // normalization, so normalizedString stays empty and suggestions holds the
                    // alternatives.
                    if (result != NumberParseResult.Ok)
                    {
                        return result;
                    }

                    normalizedString = resultString + percentSeparator;
                    if (groupSep != null)
                    {
                        resultString = resultString.Replace(groupSep.Value.ToString(), string.Empty);
                    }

                    if (decSep != null)
                    {
                        resultString = resultString.Replace(decSep.Value, '.');
                    }

                    break;

                default:
                    return result;
            }

            return result;
        }

        private string RemoveGarbage(string value)
        {
            var garbage = new[] { '/', '\\', '|' };
            return value.Trim(garbage);
        }

        /// <summary>
        /// Empty text counts as a number. One leading sign is skipped, the text is split at its
        /// single decimal separator, the integer part is checked for grouping, and the fractional
        /// part must be digits only.
        /// </summary>
        private bool IsNumberString(string value, char? decSep, char? groupSep)
        {
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            if (value.IndexOfAny(this.Digits) == -1)
            {
                return false;
            }

            var testString = value;

            if (testString.First() == '+' || testString.First() == '-')
            {
                testString = testString.Substring(1).TrimStart();
            }

            var integerPart = string.Empty;
            var fractionalPart = string.Empty;

            if (!ProcessDecimalSeparator(decSep, testString, ref integerPart, ref fractionalPart))
            {
                return false;
            }

            if (!ProcessGroupSeparator(groupSep, integerPart))
            {
                return false;
            }

            if (fractionalPart.Except(Digits).Any())
            {
                return false;
            }

            // A '-' decimal separator must be followed by at least one digit, so "100-" is not
            // accepted as a number with an empty fraction.
            if (decSep == '-' && fractionalPart.IndexOfAny(Digits) == -1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// With a group separator, the integer part must not start with any group separator. When
        /// there are two or more groups, the first must contain a character from PositiveDigits.
        /// The first group may have at most three characters and each later group exactly three:
        /// "12,345,678" passes, while "1,23" and "1234,567" fail. Without a group separator, the
        /// integer part must be digits only.
        /// </summary>
        private bool ProcessGroupSeparator(char? groupSep, string integerPart)
        {
            if (groupSep != null)
            {
                var groupSeparators = this.Validator.GroupSeparators;
                if (integerPart.Length > 0 && groupSeparators.Contains(integerPart[0]))
                {
                    return false;
                }

                var groupParts = integerPart.Split(groupSep.Value);
                if (groupParts.Length >= 2 && groupParts.First().IndexOfAny(PositiveDigits) == -1)
                {
                    return false;
                }

                if (string.Join(string.Empty, groupParts).Except(Digits).Any())
                {
                    return false;
                }

                if (groupParts.First().Length > 3)
                {
                    return false;
                }

                if (groupParts.Skip(1).Any(part => part.Length != 3))
                {
                    return false;
                }
            }
            else if (integerPart.Except(Digits).Any())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Without a separator the whole text is the integer part. With one, it must occur exactly
        /// once: "1.2.3" fails, while "12." gives an empty fractional part, which IsNumberString
        /// accepts.
        /// </summary>
        private static bool ProcessDecimalSeparator(char? decSep, string testString, ref string integerPart, ref string fractionalPart)
        {
            if (decSep == null)
            {
                integerPart = testString;
            }
            else
            {
                var lastDecSepIdx = testString.LastIndexOf(decSep.Value);
                if (lastDecSepIdx == -1)
                {
                    return false;
                }

                if (lastDecSepIdx != 0 && testString.LastIndexOf(decSep.Value, lastDecSepIdx - 1) != -1)
                {
                    return false;
                }

                integerPart = testString.Substring(0, lastDecSepIdx);
                fractionalPart = testString.Substring(lastDecSepIdx + 1);
            }

            return true;
        }

        /// <summary>
        /// Settles which decimal separator is in use and removes it from the group candidates,
        /// leaving the group choice to NormalizeWithDefinedSeparators. A null separator list counts
        /// as empty. Returns Ok with both separators null when the text holds none of them.
        /// </summary>
        private NumberParseResult NormalizeSeparators(string value, out string result, out char? groupSep,
            out char? decimalSep, IList<string> suggestions)
        {
            result = value;

            char[] groupSeparators = Validator.GroupSeparators ?? new char[0];
            char[] decimalSeparators = Validator.DecimalSeparators ?? new char[0];
            var allSeparators = decimalSeparators.Concat(groupSeparators).Distinct().ToArray();

            decimalSep = null;
            groupSep = null;

            result = RemoveSpacesNearSeparators(result, allSeparators);

            // For integer fields a single trailing decimal separator is dropped, so "100." becomes
            // "100"; a trailing '-' is kept.
            if (Validator.IsInteger && !string.IsNullOrEmpty(result) && decimalSeparators.Contains(result.Last()) && result.Last() != '-')
            {
                result = result.Substring(0, result.Length - 1);
            }

            if (!allSeparators.Intersect(result).Any())
            {
                return NumberParseResult.Ok;
            }

            var decPos = -1;
            var decimalSeparatorCanBeUsedAsGroupSeparator = false;
            if (!Validator.IsInteger)
            {
                // Endings ".=", ",=", ".-", ",-", ".--" and ",--" are cut back to their separator,
                // so "100,-" becomes "100,".
                result = ReplaceIntegerSuffix(result);

                decPos = result.LastIndexOfAny(decimalSeparators);

                // A '-' at position 0 is a sign, not a decimal separator.
                if (decPos == 0 && result[0] == '-')
                {
                    decPos = -1;
                }

                if (decPos != -1)
                {
                    decimalSep = result[decPos];

                    if (decPos > 0)
                    {
                        // The candidate is rejected, and left for grouping, in two cases. The same
                        // character may occur earlier, as in "1,234,567". Or long fractions may be
                        // disallowed while GetSpanLength from the next index exceeds 2. decPos
                        // keeps its value either way.
                        if (result.LastIndexOf(decimalSep.Value, decPos - 1) != -1 ||
                            !Validator.FractionalPartCanBeLongerThanTwoDigits && GetSpanLength(Digits, result, decPos + 1) > 2)
                        {
                            decimalSep = null;
                        }
                    }

                    // A character allowed in both roles is fixed as the decimal separator here;
                    // the flag lets NormalizeWithDefinedSeparators test for ambiguity.
                    if (decimalSep != null && groupSeparators.Contains(decimalSep.Value))
                    {
                        var decimalSepValue = decimalSep.Value;
                        groupSeparators =
                            groupSeparators.Where(sep => sep != decimalSepValue).ToArray();
                        decimalSeparatorCanBeUsedAsGroupSeparator = true;
                    }
                }

                // An obligatory fraction fails when no decimal separator was accepted or the
                // separator is the last character, as in "100,".
                if (Validator.FractionalPartObligatory && (decimalSep == null || decPos == result.Length - 1))
                {
                    return NumberParseResult.ValueDoesntContainFractionalPart;
                }
            }

            return NormalizeWithDefinedSeparators(value, ref result, ref groupSep, decimalSep, suggestions,
                groupSeparators, decimalSeparatorCanBeUsedAsGroupSeparator, decPos);
        }

        /// <summary>
        /// Takes the first remaining group separator in result and rewrites every other group
        /// candidate to it, so mixed grouping collapses to one character.
        /// </summary>
        private NumberParseResult NormalizeWithDefinedSeparators(string value, ref string result,
            ref char? groupSep, char? decimalSep, IList<string> suggestions, char[] groupSeparators,
            bool decimalSeparatorCanBeUsedAsGroupSeparator, int decPos)
        {
            var groupSepPos = result.IndexOfAny(groupSeparators);
            // The ambiguity test runs only under four conditions: a character usable in both roles
            // was taken as decimal, a group separator is also present, the fraction is optional,
            // and the fraction may exceed two digits.
            if (decimalSep != null && groupSepPos != -1 && !Validator.IsInteger &&
                !Validator.FractionalPartObligatory &&
                Validator.FractionalPartCanBeLongerThanTwoDigits && decimalSeparatorCanBeUsedAsGroupSeparator)
            {
                if (this.IsValueAmbiguous(value, decPos, suggestions))
                {
                    return NumberParseResult.AmbiguousValue;
                }
            }

            // A group separator found after the decimal one is not treated as grouping; whitespace
            // is removed instead.
            if (decPos != -1 && groupSepPos > decPos)
            {
                groupSepPos = -1;
                result = Utils.RemoveWhitespace(result);
            }

            if (groupSepPos != -1)
            {
                groupSep = result[groupSepPos];

                // Whitespace is removed unless a space is one of the chosen separators.
                if (groupSep != ' ' && decimalSep != ' ')
                {
                    result = Utils.RemoveWhitespace(result);
                }

                var groupSepValue = groupSep.Value;
                result = groupSeparators.Aggregate(result, (res, sep) => res.Replace(sep, groupSepValue));
            }

            // A decimal separator directly after the group separator, as in "1,.5", makes the text
            // NotNumber unless that separator is the last character.
            if (decPos != result.Length - 1 && groupSepPos != -1 && decPos == groupSepPos + 1)
            {
                return NumberParseResult.NotNumber;
            }

            return NumberParseResult.Ok;
        }

        /// <summary>
        /// Returns the distance from the first character in symbols at or after start to the next
        /// such character, or to the end of the string when there is none. Returns -1 when no such
        /// character exists. For "12.5" from index 3 the result is 1; for "1,2" from index 0 it is
        /// 2.
        /// </summary>
        private int GetSpanLength(char[] symbols, string value, int start = 0)
        {
            var firstDigitPos = value.IndexOfAny(symbols, start);
            if (firstDigitPos == -1)
            {
                return -1;
            }

            if (firstDigitPos == value.Length)
            {
                return 1;
            }

            var nextDigitPos = value.IndexOfAny(symbols, firstDigitPos + 1);
            return nextDigitPos == -1 ? value.Length - firstDigitPos : nextDigitPos - firstDigitPos;
        }

        /// <summary>
        /// When the span checks pass, adds two alternative readings to suggestions and returns
        /// true. One reading inserts a '0' four places after the separator and the other removes
        /// the separator; applied to "1.234" with decPos 1 these would be "1.2340" and "1234".
        /// </summary>
        private bool IsValueAmbiguous(string value, int decPos, IList<string> suggestions)
        {
            var integerDigits = Utils.RemoveWhitespace(value.Substring(0, decPos));
            var fractionDigit = Utils.RemoveWhitespace(value.Substring(decPos + 1));
            var firstDigitGroupSpanLength = GetSpanLength(this.Digits, value);
            var intDigitGroupSpanLength = GetSpanLength(this.Digits, value);

            if (firstDigitGroupSpanLength != 3 || intDigitGroupSpanLength < 1 ||
                intDigitGroupSpanLength > 3)
            {
                return false;
            }

            // A one-character span whose integer digits end in '0' is not reported as ambiguous.
            if (intDigitGroupSpanLength == 1 && integerDigits.Last() == '0')
            {
                return false;
            }

            suggestions.Add(value.Insert(decPos + 4, '0'.ToString()));
            suggestions.Add(value.Remove(decPos, 1));

            return true;
        }

        private string ReplaceIntegerSuffix(string value)
        {
            string[] integerSuffixes = { ".=", ",=", ".-", ",-", ".--", ",--" };
            // The first suffix in list order that matches wins, and only that one is cut.
            var suffix = integerSuffixes.FirstOrDefault(value.EndsWith);
            return suffix != null ? value.Substring(0, value.Length - suffix.Length + 1) : value;
        }

        /// <summary>
        /// Deletes each space that touches a separator, rescanning from the same index after each
        /// deletion. When a space is itself a separator, a run of spaces shrinks to one: "1  234"
        /// becomes "1 234".
        /// </summary>
        private string RemoveSpacesNearSeparators(string value, char[] separators)
        {
            var spacePos = value.IndexOf(' ');
            while (spacePos != -1)
            {
                // "100 ,450" -> "100,450"
                if (spacePos > 0 && separators.Contains(value[spacePos - 1]) ||
                    (spacePos + 1 < value.Length && separators.Contains(value[spacePos + 1])))
                {
                    value = value.Remove(spacePos, 1);
                }
                else
                {
                    spacePos++;
                }

                spacePos = spacePos < value.Length ? value.IndexOf(' ', spacePos) : -1;
            }
            return value;
        }

        /// <summary>
        /// The range applies only when MinValue &lt; MaxValue; otherwise every value passes, for
        /// example when both are 0. Both bounds are inclusive.
        /// </summary>
        protected bool CheckNumberConstraint(long value)
        {
            return !(Validator.MinValue < Validator.MaxValue) || !(value < Validator.MinValue) && !(Validator.MaxValue < value);
        }

        protected bool CheckNumberConstraint(double value)
        {
            return !(Validator.MinValue < Validator.MaxValue) || !(value < Validator.MinValue) && !(Validator.MaxValue < value);
        }
    }
}
