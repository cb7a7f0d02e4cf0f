using Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme;

namespace Torlatix.WelleLia.Verification.Models.RecognizeModels
{
    public class RecognizePageModel
    {
        /// <summary>
        /// The Id of page to be reclassified.
        /// </summary>
        public int PageId { get; set; }

        /// <summary>
        /// Flag for page that is to be recognized and
        /// possibly sorted into a different document.
        /// </summary>
        public bool NeedRecognize { get; set; }

        /// <summary>
        /// The name of section that the page should be assigned to.
        /// </summary>
        public string TemplateName { get; set; }

        /// <summary>
        /// The image change applied to the page before recognition.
        /// </summary>
        public ImageTransformation ImageTransformation { get; set; }

        /// <summary>
        /// Flags the page to be recognized as an annexation to the section,
        /// the classification rules will not be applied to it.
        /// </summary>
        public bool SetAsAnnex { get; set; }

        /// <summary>
        /// Id of a section into which the page should be grouped additionally.
        /// </summary>
        public int GroupIntoSection { get; set; }
    }
}
