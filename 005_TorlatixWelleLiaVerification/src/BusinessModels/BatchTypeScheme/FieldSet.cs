/*
 * Lists the fields a stage may use, as flat repeated Field elements, plus an AllFields flag
 * attribute.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    public sealed class FieldSet
    {
        [XmlAttribute]
        public bool AllFields { get; set; }

        [XmlElement("Field")]
        public AllowedField[] Fields { get; set; }
    }
}
