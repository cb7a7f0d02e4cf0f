namespace Torlatix.WelleLia.Verification.Models.ApplyChangesModel
{
    /// <summary>
    /// Changes the operator made to the documents and pages of a task, as the client posts them.
    /// </summary>
    public class ApplyChangesModel
    {
        public int TaskId { get; set; }

        public ApplyDocChangesModel[] DocumentsDescriptions { get; set; }
    }
}
