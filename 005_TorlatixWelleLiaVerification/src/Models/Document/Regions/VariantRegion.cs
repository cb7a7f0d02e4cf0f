using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Regions
{
	/// <summary>
	/// A region of one variant of a choice field; VariantId is the variant's original id.
	/// </summary>
	[Serializable]
	public class VariantRegion : Region
	{
		public VariantRegion()
		{
			Type = RegionType.VariantRegion;
		}

		public int VariantId { get; set; }
	}
}
