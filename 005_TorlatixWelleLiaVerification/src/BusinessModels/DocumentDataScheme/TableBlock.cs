/*
 * Extends a region with table layout: its columns and the positions of horizontal separators.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	public class TableBlock: Region
	{
		/// <summary>
		/// Both arrays are written as repeated elements directly inside the block, with no wrapper
		/// element.
		/// </summary>
		[XmlElement("Column")]
		public TableColumn[] Column { get; set; }

		[XmlElement("HorizontalSeparator")]
		public int[] HorizontalSeparator { get; set; }
	}
}
