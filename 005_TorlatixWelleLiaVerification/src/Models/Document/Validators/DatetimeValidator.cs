/*
 * Holds a date-time field's checking settings and compares two validators setting by setting. The
 * constructor stamps the validator kind, SegmentsOrder reduces the record format's first date
 * order to the operator-facing enum, and HaveSameSettings extends the base comparison with the
 * date-time settings.
 */
using System;
using Torlatix.WelleLia.Verification.BusinessModels.Validation;

namespace Torlatix.WelleLia.Verification.Models.Document.Validators {
    /// <summary>
    /// Settings a date-time field's value is read and checked with.
    /// </summary>
    [Serializable]
    public class DatetimeValidator : FieldValidator {
        public DatetimeValidator() {
            // Setting the kind here means it always matches the class without callers setting it.
            Type = ValidatorType.DatetimeValidator;
        }

        public DateTime MinValue {
            get;
            set;
        }

        public DateTime MaxValue {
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

        public bool HasDate {
            get;
            set;
        }

        public bool HasTime {
            get;
            set;
        }

        public DateTimeRecordFormat RecordFormat {
            get;
            set;
        }

        /// <summary>
        /// Order of the date's parts as named to the operator; the orders without a name give 0.
        /// </summary>
        public DateSegmentsOrder SegmentsOrder {
            get {
                // The null-conditional gives null when RecordFormat is null, and that falls to
                // default like any order without a name.
                switch (RecordFormat?.DateComponentsOrder) {
                    case DateComponentsOrder.DayMonthYear:
                        return DateSegmentsOrder.DayMonthYear;
                    case DateComponentsOrder.MonthDayYear:
                        return DateSegmentsOrder.MonthDayYear;
                    case DateComponentsOrder.YearMonthDay:
                        return DateSegmentsOrder.YearMonthDay;
                    default:
                        return 0;
                }
            }
        }

        public override bool HaveSameSettings(FieldValidator validator) {
            // as yields null for any other validator kind, so only another DatetimeValidator can
            // match.
            var other = validator as DatetimeValidator;
            return other != null && base.HaveSameSettings(other)
                && MinValue == other.MinValue
                && MaxValue == other.MaxValue
                && CheckInterval == other.CheckInterval
                && HasDate == other.HasDate
                && HasTime == other.HasTime
                && Equals(RecordFormat, other.RecordFormat);
        }
    }
}
