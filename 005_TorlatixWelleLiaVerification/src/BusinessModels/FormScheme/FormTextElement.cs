/*
 * Adds the font attributes shared by text-bearing elements; derived getters decode the flag value
 * and convert the point size.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    public abstract class FormTextElement : FormElement
    {
        [XmlAttribute("UseDefFont")]
        public sbyte UseDefFontSbyte { get; set; }
        [XmlIgnore]
        public bool UseDefFont { get => SerializeConverters.SbyteToBool(UseDefFontSbyte); }

        [XmlAttribute]
        public string FontName { get; set; }

        [XmlAttribute("FontSize")]
        public int FontSizePt { get; set; }

        [XmlAttribute]
        public int FontFlags { get; set; }
        /// <summary>
        /// FontFlags is a bit mask with 1 for bold, 2 for italic and 4 for underline, so a value of
        /// 5 means bold and underlined.
        /// </summary>
        [XmlIgnore]
        public bool IsBold { get => (FontFlags & 1) == 1; }
        [XmlIgnore]
        public bool IsItalic { get => (FontFlags & 2) == 2; }
        [XmlIgnore]
        public bool IsUnderline { get => (FontFlags & 4) == 4; }

        /// <summary>
        /// Pixel size from points, truncated: 12 gives 16 and 10 gives 13.
        /// </summary>
        [XmlIgnore]
        public int FontSize { get => SerializeConverters.PtToPx(FontSizePt); }
    }
}
