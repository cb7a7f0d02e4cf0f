using Torlatix.WelleLia.Verification.Models.Document;
using Document = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for constructor service document model <see cref="Document"/>.
    /// </summary>
    public interface IServiceDocumentBuilder
    {
        /// <summary>
        /// Gets service document model.
        /// </summary>
        Document Document { get; }

        /// <summary>
        /// Initializes service document model construction.
        /// </summary>
        /// <param name="document">Document data.</param>
        void InitBuild(Models.Document.Document document);

        /// <summary>
        /// Fills base information of document: name, type, id, layout and so on.
        /// </summary>
        void FillBaseInfo();

        /// <summary>
        /// Removes field mapping from service document model.
        /// </summary>
        void UnmapFields();
    }
}
