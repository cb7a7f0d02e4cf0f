using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    /// <summary>
    /// Represents the ways to convert logical field value to string.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docDefData")]
    public enum BooleanToStringConversion {
        /// <summary>
        /// Stored by name in template XML, so keep member names unchanged.
        /// </summary>
        YesNo,
        OneZero,
        NameEmpty,
        Custom
    }
}
