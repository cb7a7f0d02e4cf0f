/*
 * Lists the data types a template field's value can take, serialized by name under the
 * urn:docDefData XML namespace.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    /// <summary>
    /// Represents data type of field.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docDefData")]
    public enum FieldDataType {
        /// <summary>
        /// Boolean holds the default value zero.
        /// </summary>
        Boolean,
        Choice,
        Number,
        Text,
        Currency,
        DateTime,
        Picture       
    }
}
