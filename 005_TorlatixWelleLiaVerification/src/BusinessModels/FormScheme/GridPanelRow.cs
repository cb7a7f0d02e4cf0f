/*
 * One grid row. Its cells appear as flat repeated GridPanelCell elements, and RowHeight gives the
 * row height in pixels converted from points.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class GridPanelRow
    {
        [XmlElement("GridPanelCell")]
        public GridPanelCell[] GridPanelCell { get; set; }

        [XmlAttribute("RowHeight")]
        public int RowHeightPt { get; set; }
        public int RowHeight { get => SerializeConverters.PtToPx(RowHeightPt); }
    }
}
