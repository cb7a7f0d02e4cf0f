/*
 * Settings for how a currency amount is written: decimal-digit bounds, the minimum number of
 * integer digits, the decimal and grouping symbols, bracketed negatives, and the order of symbol,
 * sign and value. Unset values default to 1 integer digit, at most 4 decimals, '.', and a space
 * for grouping.
 */
using CurrencyComponentsOrder = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.CurrencyComponentsOrder;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
	public class CurrencyFormat
	{
		public int MinNumberOfDigitsAfterDecimal { get; set; }

		public bool UseBracketsForNegativeValue { get; set; }

		public int MinNumberOfDigitsInIntegerPart { get; set; } = 1;

		public int MaxNumberOfDigitsAfterDecimal { get; set; } = 4;

		public char DecimalSymbol { get; set; } = '.';

		public char DigitGroupingSymbol { get; set; } = ' ';

		public CurrencyComponentsOrder ComponentsOrder { get; set; } = CurrencyComponentsOrder.SymbolSignValue;
	}
}
