using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    /// <summary>
    /// Represents the ways of grouping digits in number and currency text format.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docDefData")]
    public enum DigitsGroupingStyle {
        /// <summary>
        /// Written to template XML by name, so renaming a member breaks existing templates.
        /// </summary>
        WithoutGrouping,
        ThreeDigits
    }
}
