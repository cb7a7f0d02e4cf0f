/*
 * Base for every form element. XML attributes land in raw string or sbyte properties, and matching
 * XmlIgnore getters parse them into sizes, side settings, flags and a tab index on each access.
 * The two private parsers convert point values to pixels through SerializeConverters.PtToPx. Each
 * getter call builds a fresh object, so changing a returned FormSizeType or SideProp does not
 * change the element.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    public class FormElement
    {
        [XmlAttribute("id", DataType = "int")]
        public int Id { get; set; }

        [XmlAttribute("minSize")]
        public string MinSizeSerialized { get; set; }
        [XmlIgnore]
        public FormSizeType MinSize { get => DeserializeSizeString(MinSizeSerialized); }

        [XmlAttribute("maxSize")]
        public string MaxSizeSerialized { get; set; }
        [XmlIgnore]
        public FormSizeType MaxSize { get => DeserializeSizeString(MaxSizeSerialized); }

        [XmlAttribute("leftSideProp")]
        public string LeftSidePropSerialized { get; set; }
        [XmlIgnore]
        public SideProp LeftSideProp { get => DeserializeSideProp(LeftSidePropSerialized); }

        [XmlAttribute("rightSideProp")]
        public string RightSidePropSerialized { get; set; }
        [XmlIgnore]
        public SideProp RightSideProp { get => DeserializeSideProp(RightSidePropSerialized); }

        [XmlAttribute("topSideProp")]
        public string TopSidePropSerialized { get; set; }
        [XmlIgnore]
        public SideProp TopSideProp { get => DeserializeSideProp(TopSidePropSerialized); }

        [XmlAttribute("bottomSideProp")]
        public string BottomSidePropSerialized { get; set; }
        [XmlIgnore]
        public SideProp BottomSideProp { get => DeserializeSideProp(BottomSidePropSerialized); }

        [XmlAttribute("useAutoTabOrder")]
        public sbyte UseAutoTabOrderSbyte { get; set; }
        [XmlIgnore]
        public bool UseAutoTabOrder { get => SerializeConverters.SbyteToBool(UseAutoTabOrderSbyte); }

        [XmlAttribute("showBorder")]
        public sbyte ShowBorderSbyte { get; set; }
        [XmlIgnore]
        public bool ShowBorder { get => SerializeConverters.SbyteToBool(ShowBorderSbyte); }

        [XmlAttribute("showAddInstancePrompt")]
        public sbyte ShowAddInstancePromptSbyte { get; set; }
        [XmlIgnore]
        public bool ShowAddInstancePrompt { get => SerializeConverters.SbyteToBool(ShowAddInstancePromptSbyte); }

        [XmlAttribute("tabOrderIndex")]
        public string TabOrderIndexSerialized { get; set; }
        /// <summary>
        /// Null when the attribute is missing, blank or not an integer, so callers can tell no
        /// index apart from index 0.
        /// </summary>
        [XmlIgnore]
        public int? TabOrderIndex {
            get
            {
                if (String.IsNullOrWhiteSpace(TabOrderIndexSerialized))
                {
                    return null;
                }    
                if (!Int32.TryParse(TabOrderIndexSerialized, out var tabOrderIndex))
                {
                    return null;
                }
                return tabOrderIndex;
            }
        }

        /// <summary>
        /// Parses width,height in points. Null or empty input gives -1 by -1, and text without a
        /// comma gives null. A part that fails to parse becomes -1, and any extra parts are
        /// ignored. For example, 10,20 yields Width 13 and Height 26.
        /// </summary>
        private FormSizeType DeserializeSizeString(string serializedSize)
        {
            if (String.IsNullOrEmpty(serializedSize))
            {
                return new FormSizeType { Width = -1, Height = -1 };
            }
            var values = serializedSize.Split(',');
            if(values.Length < 2)
            {
                return null;
            }

            if (!int.TryParse(values[0].Trim(), out int width))
            {
                width = -1;
            }
            else
            {
                width = SerializeConverters.PtToPx(width);
            }
            if (!int.TryParse(values[1].Trim(), out int height))
            {
                height = -1;
            }
            else
            {
                height = SerializeConverters.PtToPx(height);
            }
            return new FormSizeType { Width = width, Height = height };
        }

        /// <summary>
        /// Parses two space-separated tokens. A first token of hard, in any case, sets IsDocked;
        /// the second token is a point margin converted to pixels. Empty input gives an undocked
        /// zero offset, and a single token gives null. For example, hard 6 yields IsDocked true and
        /// Offset 8, and a margin that fails to parse becomes 0.
        /// </summary>
        private SideProp DeserializeSideProp(string serializedProps)
        {
            if(String.IsNullOrEmpty(serializedProps))
            {
                return new SideProp { IsDocked = false, Offset = 0 };
            }
            // Splitting on a single space means a doubled space leaves the second token empty, so
            // the margin falls back to 0.
            var values = serializedProps.Split(' ');
            if(values.Length < 2)
            {
                return null;
            }
            var isDocked = values[0].ToLower().Equals("hard");
            if(!int.TryParse(values[1].Trim(), out int margin))
            {
                margin = 0;
            }
            return new SideProp { IsDocked = isDocked, Offset = SerializeConverters.PtToPx(margin) };
        }
    }
}
