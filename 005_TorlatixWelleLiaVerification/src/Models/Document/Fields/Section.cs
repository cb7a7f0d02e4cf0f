using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Document section
	/// </summary>
	[Serializable]
	public class Section : FieldContainer
	{
		/// <summary>
		/// Runs after the FieldContainer constructor, so sections report FieldType.Section.
		/// </summary>
		public Section()
		{
			FieldType = FieldType.Section;
		}


		/// <summary>
		/// Page Ids
		/// </summary>
		public int[] PageIds { get; set; }

		/// <summary>
		/// Is flexible.
		/// </summary>
		public bool IsFlexible { get; set; }
	}
}
