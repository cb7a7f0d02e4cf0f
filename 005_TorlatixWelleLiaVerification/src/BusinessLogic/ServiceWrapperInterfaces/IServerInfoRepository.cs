/*
 * Declares async reads of processing stages, with batchTypeId defaulting to -1, and of the server
 * version string.
 */
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IServerInfoRepository
	{
		Task<ProcessingStage[]> GetProcessingStagesAsync(int projectId, int userId, int batchTypeId = -1);

		Task<string> GetServerVersionAsync();
	}
}
