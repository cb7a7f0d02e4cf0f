using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme {
	/// <summary>
    /// Represents severity of document error.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docData")]
    public enum ErrorSeverity {
        /// <summary>
        /// Stored by name in document XML; keep member names stable when editing.
        /// </summary>
        Warning,
        Error
    }
}
