using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Region = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Region;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public interface IServiceRegionFactory
    {
        /// <summary>
        /// Service regions of a field of the model; for a choice field, those of the variant
        /// variantId when it is not 0.
        /// </summary>
        IEnumerable<Region> Create(Document document, int fieldUniqueId, FieldType fieldType, int variantId = 0);
    }
}
