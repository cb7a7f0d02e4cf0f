using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for construct of service document model <see cref="Document"/>.
    /// </summary>
    public interface IServiceDocumentBuildDirector
    {
        /// <summary>
        /// Builds service document model <see cref="Document"/> of <see cref="Document"/>.
        /// </summary>
        /// <param name="document">A <see cref="Document"/> object.</param>
        /// <returns>Ready for use instance of service document model <see cref="Document"/>.</returns>
        BusinessModels.DocumentDataScheme.Document Construct(Document document);
    }
}
