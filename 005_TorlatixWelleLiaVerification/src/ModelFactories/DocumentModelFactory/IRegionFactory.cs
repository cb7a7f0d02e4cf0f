using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Field = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Field;
using Page = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Page;
using PageText = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.PageText;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Region = Torlatix.WelleLia.Verification.Models.Document.Regions.Region;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Regions factory.
    /// </summary>
    public interface IRegionFactory
    {
        /// <summary>
        /// Creates new regions of <paramref name="serviceField"/>.
        /// </summary>
        /// <param name="serviceField">Document field.</param>
        IEnumerable<Region> Create(Field serviceField);

        /// <summary>
        /// Creates new regions of <paramref name="table"/>
        /// </summary>
        /// <param name="table">Table.</param>
        IEnumerable<Region> Create(Table table);

        /// <summary>
        /// Creates new regions of <paramref name="serviceField"/> with specified layout alternative <paramref name="variantId"/>.
        /// </summary>
        /// <param name="serviceField">Document field.</param>
        /// <param name="variantId">Layout alternative identifier.</param>
        IEnumerable<Region> Create(Field serviceField, int variantId);

        /// <summary>
        /// Creates new regions with text of <paramref name="pageTexts"/>.
        /// </summary>
        /// <param name="pageTexts">Page texts.</param>
        IEnumerable<TextRegion> Create(PageText pageTexts);
    }
}
