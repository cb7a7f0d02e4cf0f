/*
 * Declares asynchronous operations that move a batch's documents between processing stages and
 * refresh a task's state on the server. Stage moves and direct refreshes return a
 * CheckRulesRequestStatus, sends to exceptions or a stage return an int, and a refresh can also be
 * created as a TaskUpdateResult. GetRefreshTaskAsync looks a status up by task id alone.
 */
using System.Threading.Tasks;

using Torlatix.WelleLia.Verification.BusinessLogic.BusinessLogicTypes;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models.ApplyChangesModel;
using Torlatix.WelleLia.Verification.Models.RoutingModels;

using Task = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
	public interface ITaskUpdateAlgorithms
	{
		Task<int> GetStageIdAsync(int sessionId, int projectId, Batch batch, BusinessModels.BatchTypeScheme.ProcessingStageType stageType);

		/// <summary>
		/// checkRules defaults to true; like any interface default, it applies only when the call
		/// is made through this interface type.
		/// </summary>
		Task<CheckRulesRequestStatus> MoveToStageAsync(
			int sessionId, SendToStageModel changesModels, bool sendOnlyChangedDocs, bool createTask, int taskPriority, bool checkRules = true);

		/// <summary>
		/// The alias makes the bare Task parameter the service-model task; it does not apply to the
		/// generic Task&lt;...&gt; return types.
		/// </summary>
		Task<CheckRulesRequestStatus> RefreshTaskServerStateAsync(
			int sessionId, ApplyChangesModel changesModel, Task task, bool doRecognition);

		Task<int> SendToExceptionsAsync(
			int sessionId, int projectId, int currentUserId, int batchId, int[] documentIds, string comment, Role currentRole);

		Task<int> SendToStageAsync(
			int sessionId, int projectId, int batchId, int stageId, int userId, TaskPriority priority, string comment, int[] docIds, Role currentRole, int currentUserId);

		Task<CheckRulesRequestStatus> GetRefreshTaskAsync(int taskId);

		Task<TaskUpdateResult> CreateRefreshTaskAsync(
			int sessionId, ApplyChangesModel changesModel, Task task, bool doRecognition);
	}
}
