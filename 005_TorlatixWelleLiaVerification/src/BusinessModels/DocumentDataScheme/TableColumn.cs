/*
 * Describes one table column by an integer id and its left and right positions, all as XML
 * attributes.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	public class TableColumn
	{
		[XmlAttribute]
		public int Id { get; set; }

		[XmlAttribute]
		public int LeftPos { get; set; }

		[XmlAttribute]
		public int RightPos { get; set; }
	}
}
