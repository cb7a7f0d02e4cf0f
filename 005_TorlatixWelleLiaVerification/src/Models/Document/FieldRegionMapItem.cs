using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// Links a field to one of its regions.
	/// </summary>
	[Serializable]
	public class FieldRegionMapItem
	{
		public int FieldId { get; set; }

		public int RegionId { get; set; }
	}
}
