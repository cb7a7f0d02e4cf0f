using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// A verification task, which is one batch together with everything the client needs to show
    /// and edit it.
    /// </summary>
    public class Task
    {
        public int Id { get; set; }

        /// <summary>
        /// Current project's id
        /// </summary>
        public int ProjectId { get; set; }

        /// <summary>
        /// Current verification stage's id
        /// </summary>
        public int StageId { get; set; }
        
        /// <summary>
        /// Batch's comment
        /// </summary>
        public string Comment { get; set; }
        /// <summary>
        /// Id of the tasked batch
        /// </summary>
        public int BatchId { get; set; }

        /// <summary>
        /// Batch's name
        /// </summary>
        public string BatchName { get; set; }

        /// <summary>
        /// Task Priority
        /// </summary>
        public TaskPriority Priority { get; set; }

        /// <summary>
        /// The batch's registration parameters as name-value pairs.
        /// </summary>
        public RegistrationParameter[] BatchRegParameters { get; set; }

        /// <summary>
        /// Batch's error info
        /// </summary>
        public TaskErrors Error { get; set; }

        /// <summary>
        /// Batch's available operations summary
        /// </summary>
        public TaskPermissions Permissions { get; set; }

        /// <summary>
        /// Documents (with pages) in the task
        /// </summary>
        public BatchItem[] BatchItems { get; set; }

        /// <summary>
        /// Parent-child relations of the items in the task
        /// </summary>
        public BatchItemMapElement[] BatchItemsMap { get; set; }

        /// <summary>
        /// Template information in the Batch
        /// </summary>
        public DocumentTemplate[] Template { get; set; }
    }
}
