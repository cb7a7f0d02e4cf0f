/*
 * Lists the kinds of assembling error, serialized by XmlSerializer by member name under the
 * urn:docData namespace.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme {
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	public enum AssemblingErrorType
	{
		ObligatoryItemOmitted,
		RubbishItem,
		AssemblingRuleError,
		KeyValuesMismatch,
		AssemblingErrorInChildDocument
	}
}
