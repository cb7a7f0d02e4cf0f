using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Regions
{
	/// <summary>
	/// A table block: its columns and the positions of the lines between its rows.
	/// </summary>
	[Serializable]
	public class TableRegion : Region
	{
		public TableRegion()
		{
			Type = RegionType.TableRegion;
		}

		public Column[] Columns { get; set; }

		public int[] HorizontalSeparators { get; set; }
	}
}
