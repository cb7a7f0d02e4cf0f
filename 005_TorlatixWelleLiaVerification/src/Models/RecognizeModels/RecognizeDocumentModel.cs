/*
 * Names a document to recognize, the template to use, an UpdateTemplate flag and per-page
 * instructions given as RecognizePageModel entries.
 */
namespace Torlatix.WelleLia.Verification.Models.RecognizeModels
{
    public class RecognizeDocumentModel
    {
        public int DocumentId { get; set; }
        public string TemplateName { get; set; }
        public bool UpdateTemplate { get; set; }
        public RecognizePageModel[] PagesDescriptions { get; set; }
    }
}
