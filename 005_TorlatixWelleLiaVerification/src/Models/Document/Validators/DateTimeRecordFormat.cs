/*
 * Describes how a date-time field is written and gives it value equality, so validators can tell
 * whether two fields share one format. Equals compares every setting except MeridiemInfo, with
 * Language compared element by element, and Equals(object) also requires the exact same runtime
 * type. GetHashCode mixes only IncludeDate, IncludeTime, both delimiters and DateComponentsOrder,
 * so equal formats always hash alike while formats that differ only in later settings share a
 * hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torlatix.WelleLia.Verification.Models.Document.Validators {
    /// <summary>
    /// How a date-time field is written: which parts it has, their delimiters and order, and the
    /// languages (LCIDs) month names and AM/PM designators are read in.
    /// </summary>
    [Serializable]
    public class DateTimeRecordFormat : IEquatable<DateTimeRecordFormat> {
        public bool IncludeDate {
            get;
            set;
        }

        public bool IncludeTime {
            get;
            set;
        }

        public string DateDelimiter {
            get;
            set;
        }

        public string TimeDelimiter {
            get;
            set;
        }

        public DateComponentsOrder DateComponentsOrder {
            get;
            set;
        }

        public DateComponentsOrder SecondDateComponentsOrder {
            get;
            set;
        }

        public DateComponentsOrder ThirdDateComponentsOrder {
            get;
            set;
        }

        public bool UseFirstSuitableDateComponentsOrder {
            get;
            set;
        }

        public bool MayIncludeDayOfWeek {
            get;
            set;
        }

        public bool MayIncludeMonthInWords {
            get;
            set;
        }

        /// <summary>
        /// Equals compares these in order, so [1033, 1049] does not equal [1049, 1033].
        /// </summary>
        public int[] Language {
            get;
            set;
        }

        /// <summary>
        /// AM/PM designators by LCID, one for each of Language.
        /// </summary>
        public Dictionary<int, MeridiemInfo> MeridiemInfo {
            get;
            set;
        }

        /// <summary>
        /// MeridiemInfo is left out: it follows from Language.
        /// </summary>
        public bool Equals(DateTimeRecordFormat other) {
            // Returning here, before any property is read, keeps a null argument from throwing.
            if (other == null) {
                return false;
            }
            if (ReferenceEquals(this, other)) {
                return true;
            }
            // string.Equals treats two null delimiters as equal. Language matches when both
            // references are the same, including both null, and a null array never matches an
            // empty one.
            return IncludeDate == other.IncludeDate &&
                   IncludeTime == other.IncludeTime &&
                   string.Equals(DateDelimiter, other.DateDelimiter) &&
                   string.Equals(TimeDelimiter, other.TimeDelimiter) &&
                   DateComponentsOrder == other.DateComponentsOrder &&
                   SecondDateComponentsOrder == other.SecondDateComponentsOrder &&
                   ThirdDateComponentsOrder == other.ThirdDateComponentsOrder &&
                   UseFirstSuitableDateComponentsOrder == other.UseFirstSuitableDateComponentsOrder &&
                   MayIncludeDayOfWeek == other.MayIncludeDayOfWeek &&
                   MayIncludeMonthInWords == other.MayIncludeMonthInWords &&
                   (Language == other.Language || (Language != null && other.Language != null && Language.SequenceEqual(other.Language)));
        }

        public override bool Equals(object obj) {
            return obj != null && obj.GetType() == GetType() && Equals((DateTimeRecordFormat) obj);
        }

        public override int GetHashCode() {
            // unchecked lets the repeated multiply by 397 wrap instead of throwing under checked
            // arithmetic. For IncludeDate true and IncludeTime false, the first step gives (1 *
            // 397) ^ 0 = 397.
            unchecked {
                var hashCode = IncludeDate.GetHashCode();
                hashCode = (hashCode * 397) ^ IncludeTime.GetHashCode();
                hashCode = (hashCode * 397) ^ (DateDelimiter != null ? DateDelimiter.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (TimeDelimiter != null ? TimeDelimiter.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int) DateComponentsOrder;
                // Settings left out of the hash still take part in Equals, so leaving them out
                // only adds collisions.
                return hashCode;
            }
        }
    }
}
