using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// Links a region to the region that contains it, or to -1 when it has none.
	/// </summary>
	[Serializable]
	public class RegionMapItem
	{
		public int ChildRegionId { get; set; }

		public int ParentRegionId { get; set; }
	}
}
