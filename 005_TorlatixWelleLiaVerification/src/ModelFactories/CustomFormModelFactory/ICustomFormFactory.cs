/*
 * Declares how a tree of form nodes is generated from form layouts, an array giving section order
 * and a default control style.
 */
using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.CustomFormModels;

namespace Torlatix.WelleLia.Verification.ModelFactories.CustomFormModelFactory {
    public interface ICustomFormFactory {
        BaseNode GenerateDescription(FormLayouts formLayouts, int[] sectionOrder, FormControlStyle defaultStyle);
    }
}
