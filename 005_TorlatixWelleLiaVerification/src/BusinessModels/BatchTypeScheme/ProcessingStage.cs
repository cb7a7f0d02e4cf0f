/*
 * Describes one node of a recursive stage tree. Each stage can nest child stages in a wrapped list
 * of Stage items, carry its own pre- and post-processing stages and routing edges, and restrict
 * its fields through a FieldSet.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    [XmlType(Namespace = "urn:batchType")]
    public class ProcessingStage
    {
        /// <summary>
        /// XmlSerializer calls this constructor before it reads attributes, so a stage with no
        /// IsEnabled attribute stays enabled and one with no IsHidden stays visible.
        /// </summary>
        public ProcessingStage()
        {
            IsEnabled = true;
            IsHidden = false;
        }

        [XmlArrayItem("Stage", IsNullable = false)]
        public ProcessingStage[] Children { get; set; }

        public ProcessingStage PreprocessStage { get; set; }

        public ProcessingStage PostprocessStage { get; set; }

        public RoutingEdges Edges { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool IsEnabled { get; set; }

        [XmlAttribute]
        public ProcessingStageType Type { get; set; }

        [XmlAttribute]
        public bool IsHidden { get; set; }

        [XmlElement("AllowedFields")]
        public FieldSet AllowedFields { get; set; }
    }

}
