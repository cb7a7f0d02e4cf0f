/*
 * One page of a Document, listed in its Pages: its id, image size, resolution and colour flag, key
 * value, comment, and the template section and section page number it matches.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	[Serializable]
	public class Page
	{
		public int Id { get; set; }

		public int Modification { get; set; }

		public bool HasColorImage { get; set; }

		public int ImageResolution { get; set; }

		public string KeyValue { get; set; }

		public int SectionTemplateId { get; set; }

		public string SectionTemplateName { get; set; }

		public int FlexibleInstanceId { get; set; }

		public int SectionTemplatePageNumber { get; set; }

		public int ImageWidth { get; set; }

		public int ImageHeight { get; set; }

		public string Comment { get; set; }
	}
}
