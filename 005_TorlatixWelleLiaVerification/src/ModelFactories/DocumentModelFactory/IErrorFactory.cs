/*
 * Declares conversion of service-model errors into document-model errors, either one error at a
 * time or every error for a document.
 */
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Error = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Error;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public interface IErrorFactory
    {
        /// <summary>
        /// The parameter Error is the DocumentDataScheme type through the using alias, so the
        /// return type is written fully qualified.
        /// </summary>
        Models.Document.Errors.Error Create(Error error, RuleBase[] rules);
        /// <summary>
        /// rules is optional and defaults to null.
        /// </summary>
        SummarizedError[] Create(DocumentDefinition template,
            BusinessModels.DocumentDataScheme.Document document, RuleBase[] rules = null);
    }
}
