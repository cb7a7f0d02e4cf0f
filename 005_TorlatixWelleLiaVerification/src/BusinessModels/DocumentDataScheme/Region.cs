/*
 * Adds a string Id and a matching status to a page's rectangle set.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	[XmlInclude(typeof(TableBlock))]
	public class Region:Rects
	{
		/// <summary>
		/// A new region starts with the NotMatched status until some code sets another one.
		/// </summary>
		public Region()
		{
			Status = RegionStatus.NotMatched;
		}
		[XmlAttribute]
		public string Id { get; set; }

		[XmlAttribute]
		public RegionStatus Status { get; set; }
	}
}
