using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    /// <summary>
    /// Represents data type of data set column.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docDefData")]
    public enum DataSetColumnType {
        /// <summary>
        /// Column types are written to template XML by name; keep names stable.
        /// </summary>
        Integer,
        Text,
        Double
    }
}
