using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for constructor <see cref="Document"/>.
    /// </summary>
    public interface IDocumentBuilder
    {
        /// <summary>
        /// Gets document model.
        /// </summary>
        Document Document { get; }

        /// <summary>
        /// Initializes document builder.
        /// </summary>
        /// <param name="document">Document data.</param>
        /// <param name="template">Document template.</param>
        void InitBuild(BusinessModels.DocumentDataScheme.Document document, DocumentDefinition template);

        /// <summary>
        /// Fills base information of document: name, type, id, layout and so on.
        /// </summary>
        void BuildBasicInfo();

        /// <summary>
        /// Creates rules of document.
        /// </summary>
        void BuildRules();

        /// <summary>
        /// Creates all data sets of document.
        /// </summary>
        void BuildDataSets();

        /// <summary>
        /// Builds regions and errors maps by fields.
        /// </summary>
        void BuildFieldRegionErrorMaps();

        /// <summary>
        /// Builds ids list of restore information.
        /// </summary>
        void BuildRestoreInfo();

        /// <summary>
        /// Builds rule names to ids map.
        /// </summary>
        void BuildRulesMap();

        /// <summary>
        /// Builds names of assemblies referenced from document.
        /// </summary>
        void BuildAssemblies();

        /// <summary>
        /// Builds hierarchy of fields.
        /// </summary>
        void BuildStructureInfo();

        /// <summary>
        /// Builds locks collection by field to correct work of conditional rules.
        /// </summary>
        void BuildRulesLocks();
    }
}
