/*
 * A panel of repeated sections. MultiItemSection elements appear flat under it, and the two sbyte
 * flag attributes are exposed as bools, with any nonzero value meaning true.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class MultiItemPanel : FormElement
    {
        [XmlElement("MultiItemSection")]
        public MultiItemSection[] MultiItemSection { get; set; }

        [XmlAttribute("isAuxiliaryPanel")]
        public sbyte IsAuxiliaryPanelSbyte { get; set; }
        /// <summary>
        /// Getter-only, so it is not written back to XML.
        /// </summary>
        public bool IsAuxiliaryPanel { get => SerializeConverters.SbyteToBool(IsAuxiliaryPanelSbyte); }

        [XmlAttribute("isLockedPanel")]
        public sbyte IsLockedPanelSbyte { get; set; }
        public bool IsLockedPanel { get => SerializeConverters.SbyteToBool(IsLockedPanelSbyte); }
    }
}
