namespace Torlatix.WelleLia.Verification.Models.ApplyChangesModel
{
    /// <summary>
    /// Changes to one document; ids below 1 mark documents created on the client.
    /// </summary>
    public class ApplyDocChangesModel
    {
        public int DocumentId { get; set; }
        /// <summary>
        /// The client id of the document this one follows, when that one is new too.
        /// </summary>
        public int? PreviousDocumentId { get; set; }
        public int DocPosition { get; set; }
        public string TemplateName { get; set; }
        public bool IsDeleted { get; set; }
        public bool ProcessTemplate { get; set; }
        public bool SetUnknown { get; set; }
        public bool UpdateTemplate { get; set; }
        public ApplyPageChangesModel[] PagesDescriptions { get; set; }
    }
}
