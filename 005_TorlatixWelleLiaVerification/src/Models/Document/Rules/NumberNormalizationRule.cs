/*
 * Holds the format settings of a number normalization rule: digit counts for the integer and
 * fractional parts, the decimal and grouping symbols, the grouping style, the component order, and
 * whether negatives go in brackets. Its Type is not among those RuleBase.IsSyntheticRule lists.
 */
using System;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    [Serializable]
    public class NumberNormalizationRule : SimpleRule {
        public NumberNormalizationRule() {
            Type = RuleType.NumberNormalization;
        }

        /// <summary>
        /// RuleBase.Equals and GetHashCode ignore these settings, so changing them never alters
        /// equality or the hash.
        /// </summary>
        public int MinNumberOfDigitsInIntegerPart {
            get;
            set;
        }

        public int MinNumberOfDigitsAfterDecimal {
            get;
            set;
        }

        public int MaxNumberOfDigitsAfterDecimal {
            get;
            set;
        }

        public string DecimalSymbol {
            get;
            set;
        }

        public string DigitGroupingSymbol {
            get;
            set;
        }

        public DigitsGroupingStyle GroupingStyle {
            get;
            set;
        }

        public CurrencyComponentsOrder ComponentsOrder {
            get;
            set;
        }

        /// <summary>
        /// Use brackets to enclose negative values.
        /// </summary>
        public bool UseBracketsForNegativeValue {
            get;
            set;
        }
    }
}
