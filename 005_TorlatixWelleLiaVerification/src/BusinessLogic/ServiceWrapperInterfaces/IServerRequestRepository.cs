/*
 * Declares calls that create, run and process server requests and subtasks.
 */
using System.Threading.Tasks;

using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers;
using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IServerRequestRepository
	{
		Task<CheckRulesRequestStatus> CreateServerRequestAsync(int sessionId, int taskId, int batchId);
		
		int CreateSubtask(SubtaskInfo subtask);

		/// <summary>
		/// Takes subtaskId first and sessionId second, the reverse of ProcessSubtask; both are
		/// ints, so a swapped call still compiles.
		/// </summary>
		Task<CheckRulesRequestStatus> RunSubtask(int subtaskId, int sessionId);

		int ProcessSubtask(int sessionId, int subtaskId);

		Task<int> CreateSubtaskAsync(SubtaskInfo subtask);

		Task<int> ProcessSubtaskAsync(int sessionId, int subtaskId);
	}
}
