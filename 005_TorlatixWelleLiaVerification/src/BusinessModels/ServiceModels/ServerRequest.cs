namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Request queued on the processing service
    /// </summary>
    public class ServerRequest
    {
        /// <summary>
        /// Request ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Task ID
        /// </summary>
        public int TaskId { get; set; }

        /// <summary>
        /// Session ID
        /// </summary>
        public int SessionId { get; set; }

        /// <summary>
        /// Batch ID
        /// </summary>
        public int BatchId { get; set; }

        /// <summary>
        /// Request status; see CheckRulesRequestStatus
        /// </summary>
        public int Status { get; set; }
    }
}
