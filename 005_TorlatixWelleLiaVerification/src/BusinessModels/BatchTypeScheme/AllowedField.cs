/*
 * Holds one permitted field identifier, read from an Id XML attribute.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    public class AllowedField
    {
        [XmlAttribute]
        public string Id { get; set; }
    }
}
