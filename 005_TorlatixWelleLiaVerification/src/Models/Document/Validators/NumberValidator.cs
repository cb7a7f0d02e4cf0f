/*
 * Holds a number field's parsing and checking settings and decides whether two validators are
 * interchangeable. The constructor stamps the validator kind. HaveSameSettings rejects other
 * validator kinds, runs the base comparison, then compares each number setting, using SameChars
 * for the separator arrays.
 */
using System;
using System.Linq;

namespace Torlatix.WelleLia.Verification.Models.Document.Validators {
    /// <summary>
    /// Settings a number field's value is read and checked with.
    /// </summary>
    [Serializable]
    public class NumberValidator : FieldValidator {
        public NumberValidator() {
            // Setting the kind here means it always matches the class.
            Type = ValidatorType.NumberValidator;
        }

        /// <summary>
        /// Compared with double.Equals, under which NaN equals NaN, unlike the == operator.
        /// </summary>
        public double MinValue {
            get;
            set;
        }

        public double MaxValue {
            get;
            set;
        }

        /// <summary>
        /// Values outside MinValue..MaxValue are refused.
        /// </summary>
        public bool CheckInterval {
            get;
            set;
        }

        public bool IsInteger {
            get;
            set;
        }

        /// <summary>
        /// Compared in order, so {'.', ','} and {',', '.'} count as different settings.
        /// </summary>
        public char[] DecimalSeparators {
            get;
            set;
        }

        public char[] GroupSeparators {
            get;
            set;
        }

        /// <summary>
        /// Decimal separator of the template's language, when the template resolves "." against ","
        /// by language; null otherwise.
        /// </summary>
        public string PrefferedDecimalSeparator {
            get;
            set;
        }

        public string PrefferedGroupSeparator {
            get;
            set;
        }

        public bool CanHaveMinusOnRight {
            get;
            set;
        }

        public bool CanHaveParentheses {
            get;
            set;
        }

        public bool FractionalPartObligatory {
            get;
            set;
        }

        public bool FractionalPartCanBeLongerThanTwoDigits {
            get;
            set;
        }

        /// <summary>
        /// Also compares every number setting, so only fields read and checked alike share a
        /// validator.
        /// </summary>
        public override bool HaveSameSettings(FieldValidator validator) {
            // as yields null for any other validator kind, which then fails the first test.
            var other = validator as NumberValidator;
            return other != null && base.HaveSameSettings(other)
                && MinValue.Equals(other.MinValue)
                && MaxValue.Equals(other.MaxValue)
                && CheckInterval == other.CheckInterval
                && IsInteger == other.IsInteger
                && SameChars(DecimalSeparators, other.DecimalSeparators)
                && SameChars(GroupSeparators, other.GroupSeparators)
                && PrefferedDecimalSeparator == other.PrefferedDecimalSeparator
                && PrefferedGroupSeparator == other.PrefferedGroupSeparator
                && CanHaveMinusOnRight == other.CanHaveMinusOnRight
                && CanHaveParentheses == other.CanHaveParentheses
                && FractionalPartObligatory == other.FractionalPartObligatory
                && FractionalPartCanBeLongerThanTwoDigits == other.FractionalPartCanBeLongerThanTwoDigits;
        }

        /// <summary>
        /// The same reference, including both null, is equal, and one null is not, so a null array
        /// never matches an empty one. Otherwise the chars are compared pairwise in order, so ['.']
        /// against ['.', ','] fails on length.
        /// </summary>
        private static bool SameChars(char[] x, char[] y) {
            return x == y || (x != null && y != null && x.SequenceEqual(y));
        }
    }
}
