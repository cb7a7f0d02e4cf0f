/*
 * Holds the format settings of a date and time normalization rule: flags for which date and time
 * parts appear and how each is written, the order of the date parts, and the delimiters. The
 * constructor sets Type to DateTimeNormalization, a type that RuleBase.IsSyntheticRule does not
 * list, so these rules report as not synthetic.
 */
using System;
using Torlatix.WelleLia.Verification.Models.Document.Validators;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    [Serializable]
    public class DateTimeNormalizationRule : SimpleRule {
        public DateTimeNormalizationRule() {
            // Type stays publicly settable, so this value holds only until something assigns
            // another one.
            Type = RuleType.DateTimeNormalization;
        }

        /// <summary>
        /// All flags start false. RuleBase.Equals and GetHashCode compare only base members, so two
        /// rules that differ only in these settings still compare equal.
        /// </summary>
        public bool HasYear {
            get;
            set;
        }

        public bool HasMonth {
            get;
            set;
        }

        public bool HasDay {
            get;
            set;
        }

        public bool HasDayOfWeek {
            get;
            set;
        }

        public bool FourDigitsYear {
            get;
            set;
        }

        public bool MonthByName {
            get;
            set;
        }

        public bool TwoDigitsOrFullNameMonth {
            get;
            set;
        }

        public bool TwoDigitsDay {
            get;
            set;
        }

        public bool HasMonthPrefix {
            get;
            set;
        }

        public bool HasYearPrefix {
            get;
            set;
        }

        public bool HasDayPostfix {
            get;
            set;
        }

        public bool HasHours {
            get;
            set;
        }

        public bool HasMinutes {
            get;
            set;
        }

        public bool HasSeconds {
            get;
            set;
        }

        public bool HasAmPmSuffix {
            get;
            set;
        }

        public bool TwentyFourHours {
            get;
            set;
        }

        public bool TwoDigitsHours {
            get;
            set;
        }

        /// <summary>
        /// An enum property, so it starts at that enum's zero value until set.
        /// </summary>
        public DateComponentsOrder DateComponentsOrder {
            get;
            set;
        }

        /// <summary>
        /// Both delimiters are plain strings and stay null until set.
        /// </summary>
        public string DateDelimiter {
            get;
            set;
        }

        public string TimeDelimiter {
            get;
            set;
        }
    }
}
