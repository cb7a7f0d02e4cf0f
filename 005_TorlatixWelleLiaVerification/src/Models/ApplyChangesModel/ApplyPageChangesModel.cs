/*
 * Holds the posted settings of one page in an ApplyDocChangesModel's PagesDescriptions: its id,
 * template name, flags, section number and image transformation.
 */
using Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme;

namespace Torlatix.WelleLia.Verification.Models.ApplyChangesModel
{
    public class ApplyPageChangesModel
    {
        public int PageId { get; set; }

        public string TemplateName { get; set; }

        public bool NeedRecognize { get; set; }

        public bool ConfirmClassification { get; set; }

        public bool SetAsAnnex { get; set; }

        public int GroupIntoSection { get; set; }

        public ImageTransformation ImageTransformation { get; set; }
    }
}
