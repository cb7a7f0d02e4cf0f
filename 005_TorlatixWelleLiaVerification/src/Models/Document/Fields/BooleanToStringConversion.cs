using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// How a boolean field is shown as text; the numbers are those of the template's
	/// BooleanToStringConversion.
	/// </summary>
	[Serializable]
	public enum BooleanToStringConversion
	{
		YesNo,
		OneZero,
		NameEmpty,
		Custom
	}
}
