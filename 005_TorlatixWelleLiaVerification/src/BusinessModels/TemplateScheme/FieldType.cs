using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme {
    /// <summary>
    /// Represents type of template field.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docDefData")]
    public enum FieldType {
        /// <summary>
        /// Template XML refers to field kinds by name, so renaming a member breaks loading.
        /// </summary>
        Simple,
        Group,
        CheckmarkGroup,
        Section,
        Table
    }
}
