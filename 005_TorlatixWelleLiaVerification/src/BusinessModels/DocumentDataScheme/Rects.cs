/*
 * Lists rectangles tied to one page, written as repeated Rect elements with a PageId attribute.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	[XmlInclude(typeof(Region))]
	[XmlInclude(typeof(TableBlock))]
	public class Rects
	{
		/// <summary>
		/// PageId starts at -1 until a page is assigned.
		/// </summary>
		public Rects()
		{
			PageId = -1;
		}

		[XmlElement("Rect")]
		public Rect[] Rect { get; set; }

		[XmlAttribute]
		public int PageId { get; set; }
	}
}
