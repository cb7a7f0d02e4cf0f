/*
 * Extends Value with a text reading and related details: paragraph rectangles, flags, and numeric,
 * currency and date forms.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	public class TextValue : Value
	{
		[XmlElement("ParagraphRects")]
		public Rects[] ParagraphRects { get; set; }

		[XmlAttribute]
		public string Text { get; set; }

		[XmlAttribute]
		public string Flags { get; set; }

		/// <summary>
		/// Numeric, Currency and DateTime are kept as strings, so whatever text is stored passes
		/// through serialization without any parsing.
		/// </summary>
		[XmlAttribute]
		public string Numeric { get; set; }

		[XmlAttribute]
		public string Currency { get; set; }

		[XmlAttribute]
		public string DateTime { get; set; }

		/// <summary>
		/// These three flags are always written, since no ShouldSerialize methods are defined for
		/// them.
		/// </summary>
		[XmlAttribute]
		public bool IsDateOnly { get; set; }

		[XmlAttribute]
		public bool IsTimeOnly { get; set; }

		[XmlAttribute]
		public bool IsBinary { get; set; }
	}
}
