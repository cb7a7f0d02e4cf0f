/*
 * Holds the batch type's top-level stages, wrapped as Stage items, plus schema-wide deletion
 * settings read from attributes.
 */
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    [XmlType(Namespace = "urn:batchType")]
    public class RoutingSchema
    {

        [XmlArrayItem("Stage", IsNullable = false)]
        public ProcessingStage[] Stages { get; set; }

        [XmlAttribute]
        public string SchemaType { get; set; }

        [XmlAttribute]
        public bool DeleteExportedDocumentsImmediately { get; set; }

        [XmlAttribute]
        public int DeleteProcessedDelayPeriod { get; set; }

        /// <summary>
        /// When false, DeleteProcessedDelayPeriod was absent from the XML and is left out on write.
        /// </summary>
        [XmlIgnore]
        public bool DeleteProcessedDelayPeriodSpecified { get; set; }
    }
}
