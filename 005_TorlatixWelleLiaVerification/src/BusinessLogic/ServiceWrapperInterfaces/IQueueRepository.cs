/*
 * Declares asynchronous reads of a project's available queues and of one queue name for an array
 * of stage ids.
 */
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IQueueRepository
	{
		Task<Queue[]> GetAvailableQueuesAsync(int sessionId, int projectId);
		Task<string> GetQueueNameAsync(int sessionId, int projectId, int[] stageIds);
	}
}
