/*
 * Holds a text value with its bounding rectangle in the urn:pageText namespace. The rectangle is
 * kept as a bracketed string of four comma-separated integers, and Coordinates parses and formats
 * it.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:pageText")]
	public class Text
	{
		[XmlAttribute]
		public string Value { get; set; }

		[XmlAttribute]
		public string SurroundingRect { get; set; }

		[XmlIgnore]
		public Rectangle Coordinates
		{
			get
			{
				if (string.IsNullOrEmpty(SurroundingRect))
				{
					return null;
				}

				// For example, "[10,20,110,40]" loses its brackets, splits into four parts and
				// becomes a Rectangle with those four numbers. Any other count of parts gives
				// null, and a part int.Parse cannot read throws.
				var numbers = SurroundingRect.Trim('[', ']').Split(',');
				if (numbers.Length == 4)
				{
					return new Rectangle(int.Parse(numbers[0]), int.Parse(numbers[1]), int.Parse(numbers[2]), int.Parse(numbers[3]));
				}

				return null;
			}
			set
			{
				// Writes the four values in the X1, Y1, X2, Y2 order that the getter reads back.
				SurroundingRect = $"[{value.X1},{value.Y1},{value.X2},{value.Y2}]";
			}
		}
	}
}
