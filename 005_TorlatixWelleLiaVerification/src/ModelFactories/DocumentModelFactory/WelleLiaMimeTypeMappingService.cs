/*
 * Resolves a MIME type from a file name's extension through System.Web's MimeMapping.
 */
using System.Web;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
	public class WelleLiaMimeTypeMappingService : IWelleLiaMimeTypeMappingService
	{
		public string GetMimeTypeFromFileName(string fileName)
		{
			return MimeMapping.GetMimeMapping(fileName);
		}
	}
}
