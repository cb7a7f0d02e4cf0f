/*
 * Extends BatchItem with a page's size, rotation, key field state, image and annex markers, and
 * original image file details. HasColorImage is nullable, so "not known" stays distinct from
 * false.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class PageInfo : BatchItem
	{
		public int Rotation { get; set; }
		public int Height { get; set; }
		public int Width { get; set; }
		public string KeyFieldValue { get; set; }
		public bool KeyFieldIsBad { get; set; }
		public bool? HasColorImage { get; set; }
		public bool HasClassificationWarning { get; set; }
		public bool IsAnnex { get; set; }
		public int InstanceIndex { get; set; }
		public Torlatix.WelleLia.Verification.Models.Document.OriginalImageFileInfo OriginalImageFileInfo { get; set; }
	}
}
