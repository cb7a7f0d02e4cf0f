using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// The file a page image was taken from, and the page of that file.
	/// </summary>
	[Serializable]
	public class OriginalImageFileInfo
	{
		public string FileName { get; set; }

		public string MimeType { get; set; }

		public int SourcePageNumber { get; set; }
	}
}
