using Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme;

namespace Torlatix.WelleLia.Verification.Models.ApplyChangesModel
{
    /// <summary>
    /// Changes to one page of a document.
    /// </summary>
    public class ApplyPageChangesModel
    {
        public int PageId { get; set; }
        public bool NeedRecognize { get; set; }
        public string TemplateName { get; set; }
        public ImageTransformation ImageTransformation { get; set; }
        public bool SetAsAnnex { get; set; }
        public int GroupIntoSection { get; set; }
        /// <summary>
        /// The operator confirmed the page's template, so it needs no template check.
        /// </summary>
        public bool ConfirmClassification { get; set; }
    }
}
