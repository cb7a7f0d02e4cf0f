using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Kind of a field in the verification model. FieldConverter and FieldValueConverter read it
	/// back as the "fieldType" number to pick the field and value classes.
	/// </summary>
	[Serializable]
	public enum FieldType
	{
		Text,
		Boolean,
		Choice,
		Picture,
		GroupParent,
		RepeatableFieldParent,
		RepeatableGroupParent,
		RepeatableGroup,
		Section,
		SectionsGroup,
		Table,
		TableRow
	}
}
