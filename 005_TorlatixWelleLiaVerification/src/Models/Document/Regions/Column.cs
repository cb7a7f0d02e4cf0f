/*
 * A column of a TableRegion, bounded by its left and right positions.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Regions
{
	[Serializable]
	public class Column
	{
		public int Id { get; set; }

		public int LeftPos { get; set; }

		public int RightPos { get; set; }
	}
}
