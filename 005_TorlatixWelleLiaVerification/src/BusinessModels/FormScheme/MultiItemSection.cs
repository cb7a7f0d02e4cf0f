/*
 * One section of a multi-item panel. As a ContainerElement it holds one child element, plus a
 * minimum cell width converted from points to pixels and an isInNewLine flag read as a bool.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class MultiItemSection : ContainerElement
    {
        [XmlAttribute("minCellWidth")]
        public int MinCellWidthPt { get; set; }
        public int MinCellWidth { get => SerializeConverters.PtToPx(MinCellWidthPt); }

        [XmlAttribute("isInNewLine")]
        public sbyte IsInNewLineSbyte { get; set; }
        public bool IsInNewLine { get => SerializeConverters.SbyteToBool(IsInNewLineSbyte); }
    }
}
