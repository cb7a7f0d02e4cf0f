/*
 * Groups a stage's outgoing edges as flat repeated Edge elements, with a Strict attribute on the
 * group.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    [XmlType(Namespace = "urn:batchType")]
    public class RoutingEdges
    {

        [XmlElement("Edge")]
        public RoutingEdge[] Edge { get; set; }

        [XmlAttribute]
        public bool Strict { get; set; }
    }
}
