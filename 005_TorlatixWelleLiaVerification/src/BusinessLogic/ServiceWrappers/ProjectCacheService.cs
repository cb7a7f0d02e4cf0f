/*
 * Keeps each user's list of projects in a named cache storage area, keyed by the user id as a
 * string. It fetches the list again from the application server when the entry is missing, empty
 * or older than the configured duration. The station type given to the constructor picks which
 * server query supplies the projects and which roles pass the station filter. Batch types, roles
 * and stages are fetched lazily for one project and assigned to the CachedProject found in the
 * cached list. Most public methods come in sync and async forms that follow the same steps.
 */
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Utils;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    public sealed class ProjectCacheService : IProjectCacheService
    {
        private readonly ICommonConfig _commonConfig;
        private readonly ICacheStorage _cacheStorage;
        /// <summary>
        /// Fixed for the instance's lifetime; it picks the server query in the project fetchers and
        /// whether roles are filtered by permission and type in isRoleForStation.
        /// </summary>
        private readonly StationType _stationType;
        /// <summary>
        /// Name of the storage area shared by all users; the user id is the per-entry key inside
        /// it.
        /// </summary>
        private const string StorageName = "ProjectsCache";
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        public ProjectCacheService(ICommonConfig commonConfig, ICacheStorage cacheStorage, StationType stationType)
        {
            _commonConfig = commonConfig;
            _cacheStorage = cacheStorage;
            _stationType = stationType;
        }

        #region IProjectCacheService Members

        /// <summary>
        /// Goes through GetProjectsAsync, so looking up one project can trigger a full refetch of
        /// the user's list; returns null when the id is not in the list.
        /// </summary>
        public async Task<CachedProject> GetProjectAsync(IApplicationServer appServerProxy, int projectId, int userId)
        {
            var projects = await GetProjectsAsync(appServerProxy, userId).ConfigureAwait(false);
            return projects?.FirstOrDefault(p => p.Project.Id == projectId);
        }

        public CachedProject GetProject(IApplicationServer appServerProxy, int projectId, int userId)
        {
            CachedProject[] cachedProjects = GetProjects(appServerProxy, userId);
            return cachedProjects?.FirstOrDefault(p => p.Project.Id == projectId);
        }

        /// <summary>
        /// Only the first element's StoreDate is checked for expiry. For example, with
        /// ProjectCacheDuration 30, a list stored 31 minutes ago is fetched again, but one stored
        /// exactly 30 minutes ago is kept because the test is strictly greater. An empty array
        /// counts as a miss, so a failed or empty server fetch is stored and then retried on the
        /// next call.
        /// </summary>
        public async Task<CachedProject[]> GetProjectsAsync(IApplicationServer appServerProxy, int userId)
        {
            var cachedProjects = _cacheStorage.GetStorageEntity<CachedProject[]>(StorageName, userId.ToString());
            if (cachedProjects == null ||
                cachedProjects.Length == 0 ||
                DateTime.Now.Subtract(cachedProjects[0].StoreDate).TotalMinutes > _commonConfig.ProjectCacheDuration)
            {
                // Throws ArgumentException for a user id below 1 before anything is written to the
                // cache; server errors are swallowed inside and come back as an empty array.
                var availableProjects = await getAvailableProjectsAsync(appServerProxy, userId).ConfigureAwait(false);
                cachedProjects = availableProjects?.Select(p => new CachedProject { Project = p, StoreDate = DateTime.Now }).ToArray();
                _cacheStorage.AddOrUpdateStorageEntity(StorageName, userId.ToString(), cachedProjects);
            }
            return cachedProjects;
        }

        /// <summary>
        /// Synchronous twin of GetProjectsAsync with the same expiry and empty-list rules.
        /// </summary>
        public CachedProject[] GetProjects(IApplicationServer appServerProxy, int userId)
        {
            CachedProject[] cachedProjects = _cacheStorage.GetStorageEntity<CachedProject[]>(StorageName, userId.ToString());
            if (cachedProjects == null ||
                cachedProjects.Length == 0 ||
                DateTime.Now.Subtract(cachedProjects[0].StoreDate).TotalMinutes > _commonConfig.ProjectCacheDuration)
            {
                ProjectInformation[] availableProjects = getAvailableProjects(appServerProxy, userId);
                cachedProjects = availableProjects?.Select(p => new CachedProject { Project = p, StoreDate = DateTime.Now }).ToArray();
                _cacheStorage.AddOrUpdateStorageEntity(StorageName, userId.ToString(), cachedProjects);
            }
            return cachedProjects;
        }

        /// <summary>
        /// Removing the entry first forces the miss branch in GetProjectsAsync, so the list is
        /// always fetched again regardless of its age.
        /// </summary>
        public async Task<CachedProject[]> RefreshProjectsAsync(IApplicationServer appServerProxy, int userId)
        {
            _cacheStorage.RemoveStorageEntity(StorageName, userId.ToString());
            return await GetProjectsAsync(appServerProxy, userId).ConfigureAwait(false);
        }

        public async Task<BatchType[]> GetBatchTypesAsync(IApplicationServer appServerProxy, int projectId, int userId)
        {
            CachedProject project = await GetProjectAsync(appServerProxy, projectId, userId).ConfigureAwait(false);
            if (project == null)
            {
                return null;
            }
            // An empty array is treated like null, so a project with no batch types asks the
            // server on every call.
            if (project.BatchTypes == null || project.BatchTypes.Length == 0)
            {
                project.BatchTypes = await getBatchTypesAsync(appServerProxy, projectId).ConfigureAwait(false);
                // StoreDate affects expiry only when this project is the first element, because
                // only element zero is checked; refreshing it there pushes back the expiry of the
                // whole list.
                project.StoreDate = DateTime.Now;
            }
            return project.BatchTypes;
        }

        public async Task<BusinessModels.ServiceModels.Role[]> GetRolesAsync(IApplicationServer appServerProxy, int projectId, int userId)
        {
            CachedProject project = await GetProjectAsync(appServerProxy, projectId, userId).ConfigureAwait(false);
            if (project == null)
            {
                return null;
            }
            // Empty is treated as not loaded, so when filtering leaves no roles the server is
            // queried again on the next call.
            if (project.Roles == null || project.Roles.Length == 0)
            {
                project.Roles = await getRolesAsync(appServerProxy, projectId).ConfigureAwait(false);
                project.StoreDate = DateTime.Now;
            }
            return project.Roles;
        }

        public BusinessModels.ServiceModels.Role[] GetRoles(IApplicationServer appServerProxy, int projectId, int userId)
        {
            var project = GetProject(appServerProxy, projectId, userId);
            if (project == null)
            {
                return null;
            }
            if (project.Roles == null || project.Roles.Length == 0)
            {
                project.Roles = getRoles(appServerProxy, projectId);
                project.StoreDate = DateTime.Now;
            }
            return project.Roles;
        }

        /// <summary>
        /// The default of -1 selects the cached stage list; any other batch type id asks the server
        /// every time and stores nothing on the project.
        /// </summary>
        public async Task<ProcessingStage[]> GetStagesAsync(IApplicationServer appServerProxy, int projectId, int userId, int batchTypeId = -1)
        {
            var project = await GetProjectAsync(appServerProxy, projectId, userId).ConfigureAwait(false);
            if (project == null)
            {
                return null;
            }
            if (batchTypeId != -1)
            {
                return await getProcessingStagesAsync(appServerProxy, projectId, batchTypeId).ConfigureAwait(false);
            }
            if (project.Stages == null || project.Stages.Length == 0)
            {
                project.Stages = await getProcessingStagesAsync(appServerProxy, projectId, -1).ConfigureAwait(false);
                project.StoreDate = DateTime.Now;
            }
            return project.Stages;
        }

        #endregion

        #region Private Members

        private async Task<ProjectInformation[]> getAvailableProjectsAsync(IApplicationServer appServerProxy, int currentUserId)
        {
            // This check sits outside the try block, so the exception reaches the caller instead
            // of being logged.
            if (currentUserId < 1)
            {
                throw new ArgumentException("bad user id");
            }
            ProjectInformation[] serverProjects = null;
            try
            {
                // Station types not listed here leave serverProjects null, which becomes an empty
                // array below.
                switch (_stationType)
                {
                    case StationType.WebCapture:
                        serverProjects = await appServerProxy.RunServiceMethod(async s => await s.GetProjectsForUserAsync(currentUserId, (int)UserRoles.WebLaunch).ConfigureAwait(false)).ConfigureAwait(false);
                        break;
                    case StationType.WebScanning:
                        serverProjects = await appServerProxy.RunServiceMethod(async s => await s.GetProjectsForUserAsync(currentUserId, (int)UserRoles.WebScanning).ConfigureAwait(false)).ConfigureAwait(false);
                        break;
                    case StationType.WebVerification:
                        serverProjects = await appServerProxy.RunServiceMethod(async service => await service.GetProjectsForStationTypeAsync(currentUserId, (int)StationType.Verification).ConfigureAwait(false)).ConfigureAwait(false);
                        break;
                }

            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            // The result is never null, so callers get an empty array both on failure and for an
            // unhandled station type.
            return serverProjects ?? new ProjectInformation[0];
        }

        /// <summary>
        /// Same rules as getAvailableProjectsAsync using the blocking server calls; the case order
        /// differs but the mapping from station type to query is identical.
        /// </summary>
        private ProjectInformation[] getAvailableProjects(IApplicationServer appServerProxy, int currentUserId)
        {
            if (currentUserId < 1)
            {
                throw new ArgumentException("bad user id");
            }
            ProjectInformation[] serverProjects = null;
            try
            {
                switch (_stationType)
                {
                    case StationType.WebCapture:
                        serverProjects = appServerProxy.RunServiceMethod(s => s.GetProjectsForUser(currentUserId, (int)UserRoles.WebLaunch));
                        break;
                    case StationType.WebVerification:
                        serverProjects = appServerProxy.RunServiceMethod(service => service.GetProjectsForStationType(currentUserId, (int)StationType.Verification));
                        break;
                    case StationType.WebScanning:
                        serverProjects = appServerProxy.RunServiceMethod(s => s.GetProjectsForUser(currentUserId, (int)UserRoles.WebScanning));
                        break;
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            return serverProjects ?? new ProjectInformation[0];
        }

        /// <summary>
        /// Makes two server calls, one for the project's roles and one for the current user's role
        /// types in that project; if either comes back null or empty, no roles are returned.
        /// </summary>
        private async Task<BusinessModels.ServiceModels.Role[]> getRolesAsync(IApplicationServer appServerProxy, int projectId)
        {
            var roles = await appServerProxy.RunServiceMethod(async service => await service.GetRolesAsync(projectId).ConfigureAwait(false)).ConfigureAwait(false);
            var userRoleTypes = await appServerProxy.RunServiceMethod(async service => await service.GetUserRolesAsync(projectId).ConfigureAwait(false)).ConfigureAwait(false);
            if (roles == null || roles.Length == 0 || userRoleTypes == null || userRoleTypes.Length == 0)
            {
                return new BusinessModels.ServiceModels.Role[0];
            }
            // A role is kept only if it passes the station filter and the user either holds the
            // administrator role type, which admits every station role, or holds the role's own
            // Type value.
            return roles.Where(role => isRoleForStation(role) && (Array.IndexOf(userRoleTypes, (int)RoleTypes.AdministratorRoleType) >= 0 ||
                                                                       Array.IndexOf(userRoleTypes, role.Type) >= 0))
                             .ToArray();
        }

        /// <summary>
        /// Blocking counterpart of getRolesAsync with the same two calls and the same filter.
        /// </summary>
        private BusinessModels.ServiceModels.Role[] getRoles(IApplicationServer appServerProxy, int projectId)
        {
            var roles = appServerProxy.RunServiceMethod(service => service.GetRoles(projectId));
            var userRoleTypes = appServerProxy.RunServiceMethod(service => service.GetUserRoles(projectId));
            if (roles == null || roles.Length == 0 || userRoleTypes == null || userRoleTypes.Length == 0)
            {
                return new BusinessModels.ServiceModels.Role[0];
            }
            return roles.Where(role => isRoleForStation(role) && (Array.IndexOf(userRoleTypes, (int)RoleTypes.AdministratorRoleType) >= 0 ||
                                                                       Array.IndexOf(userRoleTypes, role.Type) >= 0))
                             .ToArray();
        }
        /// <summary>
        /// A project id of zero or less returns an empty array without calling the server;
        /// otherwise the batch type id is passed through with -1 and null as the remaining
        /// arguments.
        /// </summary>
        private async Task<ProcessingStage[]> getProcessingStagesAsync(IApplicationServer appServerProxy, int projectId, int batchTypeId)
        {
            if (projectId <= 0)
            {
                return new ProcessingStage[0];
            }
            return await appServerProxy.RunServiceMethod(async service => await service.GetProcessingStagesAsync(projectId, batchTypeId, -1, null).ConfigureAwait(false)).ConfigureAwait(false);
        }

        /// <summary>
        /// Whatever the server returns is passed through unchanged, including null, which
        /// GetBatchTypesAsync then assigns to the project.
        /// </summary>
        private async Task<BatchType[]> getBatchTypesAsync(IApplicationServer appServerProxy, int projectId)
        {
            return await appServerProxy.RunServiceMethod(async service => await service.GetBatchTypesAsync(projectId).ConfigureAwait(false)).ConfigureAwait(false);
        }

        /// <summary>
        /// Decides which roles a station may offer; for the capture and scanning stations every
        /// role is accepted before any permission check.
        /// </summary>
        private bool isRoleForStation(BusinessModels.ServiceModels.Role role)
        {
            if (_stationType == StationType.WebCapture || _stationType == StationType.WebScanning)
            {
                return true;
            }
            // Any one of these three flags excludes the role, even when its type would otherwise
            // qualify below.
            if (RoleTools.HasAnyPermission(role, RolePermissions.IsHidden | RolePermissions.IsDisabled | RolePermissions.AccessToOwnBatchesOnly))
            {
                return false;
            }
            // Accepts the two verificator types and every type numbered at or above UserRoleType,
            // so that range is open-ended rather than a single value.
            return role.Type == (int)RoleTypes.VerificatorRoleType ||
                   role.Type == (int)RoleTypes.SeniorVerificatorRoleType ||
                   role.Type >= (int)RoleTypes.UserRoleType;
        }
        #endregion
    }
}
