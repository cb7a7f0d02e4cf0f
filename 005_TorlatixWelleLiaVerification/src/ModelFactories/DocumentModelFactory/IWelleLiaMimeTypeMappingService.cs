/*
 * Declares looking up a MIME type string from a file name.
 */
namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory {
    public interface IWelleLiaMimeTypeMappingService {
        string GetMimeTypeFromFileName(string fileName);
    }
}
