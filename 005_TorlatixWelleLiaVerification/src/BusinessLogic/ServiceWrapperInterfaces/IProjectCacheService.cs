/*
 * Declares per-user reads of projects, batch types, roles and processing stages, each taking an
 * IApplicationServer from the caller rather than holding one. GetProjects and GetRoles are
 * synchronous twins.
 */
using System.Threading.Tasks;

using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
	public interface IProjectCacheService
	{
		Task<CachedProject> GetProjectAsync(IApplicationServer appServerProxy, int projectId, int userId);

		Task<CachedProject[]> GetProjectsAsync(IApplicationServer appServerProxy, int userId);
		
		CachedProject[] GetProjects(IApplicationServer appServerProxy, int userId);

		Task<CachedProject[]> RefreshProjectsAsync(IApplicationServer appServerProxy, int userId);

		Task<BatchType[]> GetBatchTypesAsync(IApplicationServer appServerProxy, int projectId, int userId);

		Task<Role[]> GetRolesAsync(IApplicationServer appServerProxy, int projectId, int userId);
		
		Role[] GetRoles(IApplicationServer appServerProxy, int projectId, int userId);

		/// <summary>
		/// batchTypeId defaults to -1; like any interface default, it applies only when the call is
		/// made through this interface type.
		/// </summary>
		Task<ProcessingStage[]> GetStagesAsync(IApplicationServer appServerProxy, int projectId, int userId, int batchTypeId = -1);
	}
}
