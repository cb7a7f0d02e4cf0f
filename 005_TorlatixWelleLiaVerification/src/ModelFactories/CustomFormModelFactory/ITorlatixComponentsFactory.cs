/*
 * Declares builders that map one form element each (text input, static text, button, table,
 * subform, picture) to its typed component node.
 */
using Torlatix.WelleLia.Verification.BusinessModels.FormScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.CustomFormModels;

namespace Torlatix.WelleLia.Verification.ModelFactories.CustomFormModelFactory {
    public interface ITorlatixComponentsFactory
    {
        /// <summary>
        /// defaultStyle is optional on every method here and is null when omitted.
        /// </summary>
        TorlatixInputNode GenerateInputNode(FormTextElement element, FormControlStyle defaultStyle = null);
        TorlatixStaticTextNode GenerateStaticTextNode(StaticText staticText, FormControlStyle defaultStyle = null);
        TorlatixButtonNode GenerateButtonNode(Button button, FormControlStyle defaultStyle = null);
        TorlatixTableNode GenerateTableNode(Table table, FormControlStyle defaultStyle = null);
        TorlatixGroupNode GenerateGroupNode(SubForm subForm, FormControlStyle defaultStyle = null);
        /// <summary>
        /// Takes the general FormElement type rather than a picture-specific one, unlike the other
        /// methods.
        /// </summary>
        TorlatixPictureNode GeneratePictureField(FormElement picture, FormControlStyle defaultStyle = null);
    }
}
