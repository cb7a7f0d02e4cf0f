using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// Links an error to one of the fields it concerns. FieldOrder is the position of the field
	/// among the error's references; the default link is the field the error focuses.
	/// </summary>
	[Serializable]
	public class FieldErrorMapItem
	{
		public int FieldId { get; set; }

		public int ErrorId { get; set; }

		public int FieldOrder { get; set; }

		public bool IsDefaultLink { get; set; }
	}
}
