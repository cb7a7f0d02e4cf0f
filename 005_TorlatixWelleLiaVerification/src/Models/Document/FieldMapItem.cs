using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// Links a field to its parent; ChildIndex is the position of an instance or a row among its
	/// siblings.
	/// </summary>
	[Serializable]
	public class FieldMapItem
	{
		public int ChildFieldId { get; set; }

		public int ParentFieldId { get; set; }

		public int ChildIndex { get; set; }
	}
}
