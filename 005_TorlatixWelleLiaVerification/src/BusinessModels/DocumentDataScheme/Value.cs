/*
 * Base type for data values, carrying three verification flags stored as XML attributes;
 * XmlInclude lets XmlSerializer handle TextValue, ChoiceValue and BooleanValue subclasses in its
 * place.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	[XmlInclude(typeof(TextValue))]
	[XmlInclude(typeof(ChoiceValue))]
	[XmlInclude(typeof(BooleanValue))]
	public class Value
	{
		[XmlAttribute]
		public bool NeedVerification { get; set; }

		[XmlAttribute]
		public bool NeedDoubleVerification { get; set; }

		[XmlAttribute]
		public bool IsVerified { get; set; }
	}
}
