/*
 * A NumberValidator that also holds currency symbols in plain and lower-case arrays.
 * HaveSameSettings extends the number check with the symbol list.
 */
using System;
using System.Linq;

namespace Torlatix.WelleLia.Verification.Models.Document.Validators {
    /// <summary>
    /// Number settings plus the currency symbols a value may carry, longest first.
    /// </summary>
    [Serializable]
    public class CurrencyValidator : NumberValidator {
        public CurrencyValidator() {
            Type = ValidatorType.CurrencyValidator;
        }

        public string[] PossibleCurrencySymbols {
            get;
            set;
        }

        public string[] PossibleCurrencySymbolsLowerCase {
            get;
            set;
        }

        /// <summary>
        /// Returns false for anything that is not a CurrencyValidator. Otherwise the base settings
        /// must match, and the symbol arrays must be the same array, both null, or equal in order.
        /// </summary>
        public override bool HaveSameSettings(FieldValidator validator) {
            var other = validator as CurrencyValidator;
            return other != null && base.HaveSameSettings(other)
                && (PossibleCurrencySymbols == other.PossibleCurrencySymbols
                    || (PossibleCurrencySymbols != null && other.PossibleCurrencySymbols != null
                        && PossibleCurrencySymbols.SequenceEqual(other.PossibleCurrencySymbols)));
        }
    }
}
