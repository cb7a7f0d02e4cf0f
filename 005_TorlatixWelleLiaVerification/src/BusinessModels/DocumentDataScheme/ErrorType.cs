/*
 * Enumerates the kinds of document error for XML serialization in the urn:docData namespace.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme {
    /// <summary>
    /// Represents document error type.
    /// </summary>
    [Serializable]
    [XmlType(Namespace = "urn:docData")]
    public enum ErrorType {
        /// <summary>
        /// Values are implicit, from zero here to four at the last member.
        /// </summary>
        RuleError,
        FormatError,
        MergeVersionError,
        UnmatchedRegionError,
        ErrorInChildDocument
    }
}
