/*
 * A table element whose comma-separated column id lists are kept as raw strings and parsed into
 * int arrays on each read.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class Table : FormTextElement
    {
        [XmlAttribute("HideableColumnIds")]
        public string HideableColumnIdsSerialized { get; set; }
        /// <summary>
        /// Null when the attribute is absent or blank; ids that fail to parse or are negative are
        /// dropped.
        /// </summary>
        [XmlIgnore]
        public int[] HideableColumnIds { get => SerializeConverters.StringToIntArray(HideableColumnIdsSerialized); }

        [XmlAttribute("ColumnsOrder")]
        public string ColumnsOrderSerialized { get; set; }
        [XmlIgnore]
        public int[] ColumnsOrder { get => SerializeConverters.StringToIntArray(ColumnsOrderSerialized); }

        [XmlAttribute("CollapseMode", DataType = "int")]
        public int CollapseMode { get; set; }
    }
}
