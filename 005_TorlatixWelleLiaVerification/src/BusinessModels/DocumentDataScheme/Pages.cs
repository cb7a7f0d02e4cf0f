/*
 * Wraps a Page array written as repeated Page elements without an extra container element.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	public class Pages
	{
		[XmlElement("Page")]
		public Page[] Page { get; set; }
	}
}
