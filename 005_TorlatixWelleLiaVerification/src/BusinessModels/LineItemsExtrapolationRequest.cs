/*
 * Describes a line-item extrapolation request for XmlSerializer. The root element sits in
 * namespace urn:lineItemsExtrapolation, the type in lineItemsExtrapolation, and each of the four
 * properties is written as an attribute.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
	[Serializable]
	[XmlRoot("LineItemsExtrapolationRequest", Namespace = "urn:lineItemsExtrapolation", IsNullable = false)]
	[XmlType(Namespace = "lineItemsExtrapolation")]
	public class LineItemsExtrapolationRequest
	{
		[XmlAttribute]
		public int DocumentId { get; set; }

		[XmlAttribute]
		public int LastEtalonLineIndex { get; set; }

		[XmlAttribute]
		public bool UseExistingRows { get; set; }

		[XmlAttribute]
		public string LineItemsGroupNodeRef { get; set; }
	}
}
