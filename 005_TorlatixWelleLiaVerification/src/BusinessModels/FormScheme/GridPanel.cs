/*
 * A grid of rows and cells. Rows arrive as flat repeated GridPanelRow elements, while columnsCount
 * and rowsCount are read as separate attributes and are not compared with the rows present.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class GridPanel : FormElement
    {
        [XmlElement("GridPanelRow")]
        public GridPanelRow[] GridPanelRow { get; set; }

        [XmlAttribute("columnsCount")]
        public int ColumnsCount { get; set; }

        [XmlAttribute("rowsCount")]
        public int RowsCount { get; set; }

        [XmlAttribute("isLockedPanel")]
        public sbyte IsLockedPanel { get; set; }
    }
}
