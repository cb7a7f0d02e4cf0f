using System.Collections.Generic;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document.Validators;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public interface IValidatorFactory
    {
        /// <summary>
        /// Creates the validator of a field from its template, or returns one of existingValidators
        /// with the same settings; null when the field's values need none.
        /// </summary>
        FieldValidator Create(FieldDef template, DocumentDefinition docDefinition, ICollection<FieldValidator> existingValidators);
    }
}
