using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Errors
{
	/// <summary>
	/// Kind of an error. The first five are the service document's error types; the field error
	/// kinds and the two assembling errors are those ErrorConverter reads back from the client.
	/// </summary>
	[Serializable]
	public enum ErrorType
	{
		RuleError,
		FormatError,
		MergeVersionError,
		UnmatchedRegionError,
		ErrorInChildDocument,
		FieldsError,
		RepeatableFieldsError,
		AnnotatedFieldsError,
		Warning,
		BadInstance,
		KeyValuesMismatch,
		IncorrectStructure
	}
}
