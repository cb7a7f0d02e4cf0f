using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// State of one character of a text value: as recognized, confirmed, uncertain, or typed by
	/// the operator.
	/// </summary>
	[Serializable]
	public enum CharType
	{
		Normal,
		Confident,
		Uncertain,
		TextEdit
	}
}
