/*
 * A repeatable container of fields whose constructor sets the RepeatableGroupParent type and that
 * can carry a table layout flag.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Repeatable group.
	/// </summary>
	[Serializable]
	public class RepeatableGroup : FieldContainer
	{
		public RepeatableGroup()
		{
			FieldType = FieldType.RepeatableGroupParent;
		}

		/// <summary>
		/// Has a table layout.
		/// </summary>
		public bool HasTableLayout { get; set; }

		/// <summary>
		/// A field counts as table-like only when it is a RepeatableGroup and either has a table
		/// layout or has its FieldType set to Table.
		/// </summary>
		public static bool IsTableLike(FieldBase field)
		{
			if (!(field is RepeatableGroup group))
			{
				return false;
			}
			return group.HasTableLayout || group.FieldType == FieldType.Table;
		}
	}
}
