using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Regions
{
	/// <summary>
	/// A recognized text line of a page.
	/// </summary>
	[Serializable]
	public class TextRegion : Region
	{
		public TextRegion()
		{
			Type = RegionType.TextRegion;
		}

		public string Value { get; set; }
	}
}
