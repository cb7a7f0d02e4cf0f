using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using SectionDef = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.SectionDef;
using Region = Torlatix.WelleLia.Verification.Models.Document.Regions.Region;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for constructor document maps.
    /// </summary>
    public interface IDocumentMapsBuilder
    {
        /// <summary>
        /// Builds new field-region maps for <paramref name="sections"/> of <paramref name="sectionDefs"/> of document with definition <paramref name="docDefinition"/>.
        /// </summary>
        /// <param name="sections">An array of <see cref="Field"/> object.</param>
        /// <param name="sectionDefs">An array of <see cref="SectionDef"/> object.</param>
        /// <param name="docDefinition">A <see cref="DocumentDefinition"/> object.</param>
        /// <returns>A built <see cref="FieldRegionMaps"/> object.</returns>
        FieldRegionMaps BuildFieldsRegions(Field[] sections, SectionDef[] sectionDefs, DocumentDefinition docDefinition);

        /// <summary>
        /// The result is keyed by region id, one map item per region.
        /// </summary>
        Dictionary<int, RegionMapItem> BuildRegionHierarchy(Region[] regions);

        /// <summary>
        /// Needs the field and region maps built first, because errors are mapped onto fields and
        /// regions through them.
        /// </summary>
        ErrorMaps BuildErrors(
            FieldRegionMaps fieldRegionMaps,
            Error[] errors,
            RuleBase[] rules,
            DocumentDefinition template,
            BusinessModels.DocumentDataScheme.Document document);
    }
}
