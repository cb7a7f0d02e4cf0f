using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    /// <summary>
    /// Represents order of segments for date and date-time text format.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docDefData")]
    public enum DateComponentsOrder {
        /// <summary>
        /// Stored by name in template XML; a renamed member no longer matches existing templates.
        /// </summary>
        DayMonthYear,
        MonthDayYear,
        YearMonthDay,
        YearDayMonth,
        NotSpecified
    }
}
