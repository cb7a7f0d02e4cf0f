/*
 * Kind of a Region; each region class sets its own value in its constructor.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Regions
{
	[Serializable]
	public enum RegionType
	{
		Region,
		TextRegion,
		VariantRegion,
		TableRegion
	}
}
