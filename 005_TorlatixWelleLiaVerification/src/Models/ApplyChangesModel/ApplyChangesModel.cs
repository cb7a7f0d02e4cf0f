namespace Torlatix.WelleLia.Verification.Models.ApplyChangesModel
{
    /// <summary>
    /// The operator's pending changes to the documents of a task.
    /// </summary>
    public class ApplyChangesModel
    {
        public int TaskId { get; set; }
        public ApplyDocChangesModel[] DocumentsDescriptions { get; set; }
    }
}
