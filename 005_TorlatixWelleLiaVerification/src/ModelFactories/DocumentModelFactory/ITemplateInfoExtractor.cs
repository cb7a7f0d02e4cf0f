using System.Collections.Generic;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document.Validators;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public interface ITemplateInfoExtractor
    {
        /// <summary>
        /// Collects the repeatable structures and auto-filled field links of the template; the
        /// validators of the structures' fields are taken from, and added to, validators.
        /// </summary>
        TemplateExtractorResult Extract(DocumentDefinition docDefinition, ICollection<FieldValidator> validators);
    }
}
