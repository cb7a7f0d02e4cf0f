namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Batch type ID together with the project it belongs to
    /// </summary>
    public class BatchTypeIdentity
    {
        /// <summary>
        /// Batch type ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Project ID
        /// </summary>
        public int ProjectId { get; set; }
    }
}
