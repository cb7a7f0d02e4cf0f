namespace Torlatix.WelleLia.Verification.Models.ApplyChangesModel
{
    /// <summary>
    /// One document of the task: an id below 1 marks a document the operator added.
    /// </summary>
    public class ApplyDocChangesModel
    {
        public int DocumentId { get; set; }

        /// <summary>
        /// Id of the document the added one goes after.
        /// </summary>
        public int? PreviousDocumentId { get; set; }

        public int DocPosition { get; set; }

        public string TemplateName { get; set; }

        public bool HasChanges { get; set; }

        public bool IsDeleted { get; set; }

        public bool ProcessTemplate { get; set; }

        public bool UpdateTemplate { get; set; }

        public bool SetUnknown { get; set; }

        public ApplyPageChangesModel[] PagesDescriptions { get; set; }
    }
}
