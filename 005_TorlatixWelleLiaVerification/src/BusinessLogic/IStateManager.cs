/*
 * Declares asynchronous checks and setters for a user's current project and role, keyed by user
 * id. The alias makes a bare Task mean the threading Task, since ServiceModels also declares a
 * Task type.
 */
using System.Threading.Tasks;
using System.Web;

using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
	public interface IStateManager
	{
		Task<bool> CheckProjectIdAsync(int projectId, int userId);
		Task<bool> SetCurrentProjectAsync(int id, int userId);
		Task<bool> SetCurrentProjectAndRoleAsync(int projectId, int roleId, int userId);
		Task<bool> CheckProjectAndRoleValidAsync(int projectId, int roleId, int userId);
		/// <summary>
		/// Takes an HttpRequestBase, so callers need the current web request, unlike the id-only
		/// checks above.
		/// </summary>
		Task<Role> GetCurrentRoleAsync(HttpRequestBase currentRequest, int currentUserId);
		Task<ProjectInformation> GetCurrentProjectAsync(HttpRequestBase currentRequest, int currentUserId);
		Task<Role> GetRoleAndCheckTask(int projectId, int taskId, int roleId, int userId);
		/// <summary>
		/// Unlike the other checks it yields no bool, so it reports no pass or fail value.
		/// </summary>
		Task CheckTask(int projectId, int taskId, int roleId);
	}
}
