using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for construct <see cref="Document"/>.
    /// </summary>
    public interface IDocumentBuildDirector
    {
        /// <summary>
        /// Builds <see cref="Document"/> with data from <see cref="Document"/>
        /// and template <see cref="DocumentDefinition"/>.
        /// </summary>
        /// <param name="document">Description of document data: fields and their values, regions and so on.</param>
        /// <param name="template">Description of document: definition, rules, maps and so on.</param>
        /// <returns>Ready for use instance of <see cref="Document"/>.</returns>
        Document Construct(BusinessModels.DocumentDataScheme.Document document, DocumentDefinition template);
    }
}
