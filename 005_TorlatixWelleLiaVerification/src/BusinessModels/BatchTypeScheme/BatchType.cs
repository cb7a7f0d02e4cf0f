/*
 * Root of a batch type XML document: XmlSerializer reads a BatchType element in the urn:batchType
 * namespace into this class. It carries the routing schema, wrapped lists of Definition and
 * Property items, the image options and three attributes.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    [XmlType(Namespace = "urn:batchType")]
    [XmlRoot("BatchType", Namespace = "urn:batchType", IsNullable=false)]
    public class BatchType
    {

        public RoutingSchema RoutingSchema { get; set; }

        [XmlArrayItemAttribute("Definition", IsNullable = false)]
        public SelectedDefinition[] SelectedDefinitions { get; set; }

        [XmlArrayItem("Property", IsNullable = false)]
        public RegistrationProperty[] RegistrationProperties { get; set; }

        public ImageProcessingOptions ImageProcessingOptions { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public ProcessingPriority DefaultPriority { get; set; }

        /// <summary>
        /// Follows the XmlSerializer Specified convention: when false, DefaultPriority counts as
        /// absent and is not written.
        /// </summary>
        [XmlIgnore]
        public bool DefaultPrioritySpecified { get; set; }
    }
}
