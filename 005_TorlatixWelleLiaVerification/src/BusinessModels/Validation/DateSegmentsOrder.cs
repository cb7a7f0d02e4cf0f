using System.ComponentModel.DataAnnotations;

namespace Torlatix.WelleLia.Verification.BusinessModels.Validation {
    /// <summary>
    /// Specifies order of segments for <see cref="Date"/> attribute validator.
    /// </summary>
    public enum DateSegmentsOrder {
        /// <summary>
        /// Order in horizontal part: Day, Month, Year.
        /// </summary>
        DayMonthYear = 1,

        /// <summary>
        /// Order in horizontal part: Month, Day, Year.
        /// </summary>
        MonthDayYear = 2,

        /// <summary>
        /// Order in horizontal part: Year, Month, Day.
        /// </summary>
        YearMonthDay = 3
    }
}
