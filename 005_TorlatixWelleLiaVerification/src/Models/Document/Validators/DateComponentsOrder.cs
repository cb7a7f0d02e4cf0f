using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Validators {
    /// <summary>
    /// Order of day, month and year in a date; the numbers are those of the template's
    /// DateComponentsOrder.
    /// </summary>
    [Serializable]
    public enum DateComponentsOrder {
        DayMonthYear,
        MonthDayYear,
        YearMonthDay,
        YearDayMonth,
        NotSpecified
    }
}
