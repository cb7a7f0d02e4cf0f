/*
 * One grid cell. As a ContainerElement it holds one child element, with a column width converted
 * from points to pixels and a colspan.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class GridPanelCell : ContainerElement
    {
        [XmlAttribute("ColumnWidth")]
        public int ColumnWidthPt { get; set; }
        public int ColumnWidth { get => SerializeConverters.PtToPx(ColumnWidthPt); }

        [XmlAttribute("colspan")]
        public int Colspan { get; set; }
    }
}
