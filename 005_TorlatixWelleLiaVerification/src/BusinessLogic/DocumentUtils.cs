/*
 * Builds a user-facing hint listing the template's sections in their required order, then appends
 * a phrase saying how many annexes the template allows. A missing template yields an empty string,
 * while a missing document throws.
 */
using System.Linq;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using static Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public static class DocumentUtils
    {
        public static string CreatePageOrderCorrectionText(Document doc, DocumentDefinition template)
        {
            if (template == null)
                return string.Empty;
            if (doc == null)
                throw new System.ArgumentNullException(nameof(doc));
            string correctOrderHint = GlobalResources.CorrectSectionOrder;
            correctOrderHint += string.Join(NonLocalizedResources.SectionNameSeparator,
                template.Section.Select(section => section.Name));
            if (template.Annex != null)
            {
                // Only the first annex definition is consulted for the occurrence limits.
                var tAnnex = template.Annex.First();
                // MaxOccurs 1 picks the single-annex phrase, min 3 and max 3 gives SeveralAnnexes
                // with 3, and min 1 and max 5 falls through to the interval phrase.
                if (tAnnex.MaxOccurs == 1)
                    correctOrderHint += GlobalResources.OneAnnex;
                else if (tAnnex.MinOccurs == tAnnex.MaxOccurs)
                    correctOrderHint += string.Format(GlobalResources.SeveralAnnexes, tAnnex.MinOccurs);
                else
                {
                    correctOrderHint += string.Format(GlobalResources.IntervalOfAnnexes, tAnnex.MinOccurs, tAnnex.MaxOccurs);
                }
            }
            return correctOrderHint;
        }
    }
}
