using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// The kind of input a text field takes, from its template data type.
	/// </summary>
	[Serializable]
	public enum TextFieldType
	{
		Text,
		Number,
		Currency,
		Date,
		Time,
		DateTime
	}
}
