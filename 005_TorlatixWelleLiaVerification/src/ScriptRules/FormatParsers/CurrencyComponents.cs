/*
 * Holds the pieces of parsed currency text and renders them back as a string. ParseCurrencyString
 * fills it. CurrencyFormatParser replaces ValueString with the normalized digits before calling
 * ToString for display.
 */
using System;
using CurrencyComponentsOrder = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.CurrencyComponentsOrder;

namespace Torlatix.WelleLia.Verification.ScriptRules.FormatParsers
{
    public class CurrencyComponents
    {
        public string ValueString { get; set; }

        public bool IsNegative { get; set; }

        public bool UseBracketsForNegativeValue { get; set; }

        public CurrencyComponentsOrder Order { get; set; }

        public string CurrencySymbol { get; set; }

        /// <summary>
        /// MemberwiseClone copies all five properties, so setting a property on the copy leaves the
        /// original unchanged.
        /// </summary>
        public CurrencyComponents ShallowCopy()
        {
            return (CurrencyComponents)this.MemberwiseClone();
        }

        /// <summary>
        /// When the value is negative and UseBracketsForNegativeValue is set, brackets wrap the
        /// whole output, symbol included, and replace the minus. Without a symbol, only
        /// ValueSignSymbol puts the minus after the digits. Example: SymbolSignValue with "$",
        /// "100" and negative gives "$ -100". Any Order outside the four handled throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override string ToString()
        {
            string EncloseWithParenthesis(string val)
            {
                if (this.IsNegative && this.UseBracketsForNegativeValue)
                {
                    return $"({val})";
                }

                return val;
            }

            var minus = this.IsNegative && !this.UseBracketsForNegativeValue ? "-" : string.Empty;
            if (string.IsNullOrEmpty(this.CurrencySymbol))
            {
                switch (this.Order)
                {
                    case CurrencyComponentsOrder.SignSymbolValue:
                    case CurrencyComponentsOrder.SymbolSignValue:
                    case CurrencyComponentsOrder.SignValueSymbol:
                        return EncloseWithParenthesis($"{minus}{this.ValueString}");
                    case CurrencyComponentsOrder.ValueSignSymbol:
                        return EncloseWithParenthesis($"{this.ValueString}{minus}");
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            switch (this.Order)
            {
                case CurrencyComponentsOrder.SignValueSymbol:
                    return EncloseWithParenthesis($"{minus}{this.ValueString} {this.CurrencySymbol}");
                case CurrencyComponentsOrder.SymbolSignValue:
                    return EncloseWithParenthesis($"{this.CurrencySymbol} {minus}{this.ValueString}");
                case CurrencyComponentsOrder.SignSymbolValue:
                    return EncloseWithParenthesis($"{minus}{this.CurrencySymbol}{this.ValueString}");
                case CurrencyComponentsOrder.ValueSignSymbol:
                    return EncloseWithParenthesis($"{this.ValueString}{minus} {this.CurrencySymbol}");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
