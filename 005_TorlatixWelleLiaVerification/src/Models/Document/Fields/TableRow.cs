using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields
{
	/// <summary>
	/// Table row
	/// </summary>
	[Serializable]
	public class TableRow : FieldContainer
	{
		/// <summary>
		/// Runs after the FieldContainer constructor, so TableRow replaces its GroupParent type.
		/// </summary>
		public TableRow()
		{
			FieldType = FieldType.TableRow;
		}

		/// <summary>
		/// Table Block Id
		/// </summary>
		/// <remarks>Useless in case of creation of new table</remarks>
		public int[] TableBlockId { get; set; }

		/// <summary>
		/// Row number
		/// </summary>
		public int RowNumber { get; set; }
	}
}
