using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme {
    /// <summary>
    /// Represents status of document's region.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docData")]
    public enum RegionStatus {
        /// <summary>
        /// Region status is written to XML by name; renaming a member breaks stored regions.
        /// </summary>
        NotMatched,
        NotRecognized,
        Complete
    }
}
