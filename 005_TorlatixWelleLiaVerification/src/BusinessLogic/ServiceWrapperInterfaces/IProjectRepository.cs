/*
 * Declares project and role lookups for the current user: available projects, roles for a project,
 * the highest role, admin and auto-get-mode checks, and closing a project. Several reads have
 * synchronous twins, and FindHighestRole takes only a Role array with no ids.
 */
using System.Threading.Tasks;

using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IProjectRepository
	{
		Task<ProjectInformation> GetProjectByGuidAsync(string projectGuid, int currentUserId);

		Task CloseProjectAsync(int sessionId, int projectId);

		Task<ProjectInformation[]> GetAvailableProjectsForRoleAsync(int roleType);

		Task<ProjectInformation[]> GetAvailableProjectsAsync(bool useCache, int currentUserId);

		/// <summary>
		/// useCache defaults to true on both the async and the sync form; that default applies only
		/// to calls made through this interface type.
		/// </summary>
		Task<Role[]> GetRolesForProjectAsync(int projectId, int currentUserId, bool useCache = true);

		Task<Role> GetHighestRoleAsync(int projectId, int currentUserId);

		Task<bool> IsAdminUserAsync(string projectGuid, int currentUserId);

		Task<bool> GetUserAutoGetModeAsync(int userId, int projectId);
		
		Task SetUserAutoGetModeAsync(int userId, int projectId, bool value);

		Role FindHighestRole(Role[] roles);

		Role[] GetRolesForProject(int projectId, int currentUserId, bool useCache = true);
		
		ProjectInformation[] GetAvailableProjects(bool useCache, int currentUserId);

		ProjectInformation[] GetAvailableProjectsForRole(int roleType);
	}
}
