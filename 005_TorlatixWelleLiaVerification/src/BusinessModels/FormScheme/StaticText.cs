/*
 * A static text element carrying its value, an integer ownerId and a LocalizableKeyName, on top of
 * the font and layout attributes.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class StaticText : FormTextElement
    {
        [XmlAttribute("value")]
        public string Value { get; set; }

        [XmlAttribute("ownerId")]
        public int OwnerId { get; set; }

        [XmlAttribute]
        public string LocalizableKeyName { get; set; }
    }
}
