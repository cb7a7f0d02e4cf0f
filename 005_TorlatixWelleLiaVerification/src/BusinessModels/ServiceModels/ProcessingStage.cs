namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Processing stage of a project
    /// </summary>
    public class ProcessingStage
    {
        /// <summary>
        /// Stage ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// External ID of the stage, referenced by tasks and documents
        /// </summary>
        public int ExternalId { get; set; }

        /// <summary>
        /// Project ID
        /// </summary>
        public int ProjectId { get; set; }

        /// <summary>
        /// Batch type ID
        /// </summary>
        public int BatchTypeId { get; set; }

        /// <summary>
        /// Stage type; see ProcessingStageType
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Stage name
        /// </summary>
        public string Name { get; set; }
    }
}
