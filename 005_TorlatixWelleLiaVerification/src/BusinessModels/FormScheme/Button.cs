/*
 * Maps a form button element: raw XML attributes are kept as settable properties, and
 * ButtonTypeIsLookup turns the sbyte flag into a bool.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    public class Button : FormTextElement
    {
        [XmlAttribute("value")]
        public string Value { get; set; }

        [XmlAttribute("toolTipText")]
        public string Tooltip { get; set; }

        [XmlAttribute("ruleName")]
        public string RuleName { get; set; }

        [XmlAttribute("ruleNodeReference")]
        public string RuleNodeRef { get; set; }

        [XmlAttribute("buttonTypeIsLookup")]
        public sbyte ButtonTypeIsLookupSbyte { get; set; }
        /// <summary>
        /// Getter-only, so XmlSerializer skips it; any nonzero sbyte, such as 1 or -1, reads as
        /// true.
        /// </summary>
        public bool ButtonTypeIsLookup { get => SerializeConverters.SbyteToBool(ButtonTypeIsLookupSbyte); }

        [XmlAttribute("buttonType")]
        public int ButtonType { get; set; }

        [XmlAttribute]
        public string LocalizableKeyName { get; set; }
    }
}
