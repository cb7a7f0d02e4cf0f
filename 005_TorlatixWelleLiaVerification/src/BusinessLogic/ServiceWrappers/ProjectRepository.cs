/*
 * Resolves which projects and roles a user may see by reading through a project cache service that
 * is handed the application server proxy, and it reads and writes the per-project auto-get user
 * setting. Cached project entries are unwrapped to their Project values, and role lists are
 * filtered by the station type fixed at construction. Some members come in async and blocking
 * forms. The blocking GetAvailableProjects picks its source by station type, while the async form
 * always goes through the cache. FindHighestRole is shared by GetHighestRoleAsync and by callers
 * holding a role array, and it rejects an empty set with HTTP 403.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using NLog;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Role = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.Role;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    /// <summary>
    /// Wrapper for processing projects
    /// </summary>
    public class ProjectRepository : IProjectRepository
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly IApplicationServer _appServerProxy;
        private readonly IUserSettingsService _settingsService;
        private readonly IUserSettingsRepository _userSettingsRepository;
        private readonly ICommonConfig _commonConfig;
        private readonly IProjectCacheService _projectCacheService;
        /// <summary>
        /// Fixed at construction, this drives role filtering (WebCapture keeps only WebLaunch
        /// roles) and the project source chosen by the blocking GetAvailableProjects.
        /// </summary>
        private readonly StationType _stationType;
        /// <summary>
        /// Settings key under which the auto-get flag is stored per user and project, as the text
        /// form of a bool.
        /// </summary>
        private const string AutogetPropertyKey = "AutoGetMode";


        public ProjectRepository(IApplicationServer appServerProxy, IUserSettingsService settingsService, IUserSettingsRepository userSettingsRepository, ICommonConfig commonConfig, IProjectCacheService projectCacheService, StationType stationType)
        {
            _userSettingsRepository = userSettingsRepository;
            _commonConfig = commonConfig;
            _settingsService = settingsService;
            _appServerProxy = appServerProxy;
            _projectCacheService = projectCacheService;
            _stationType = stationType;
        }


        /// <summary>
        /// Searches the cached project list by comparing GUID text with both sides lowered, so an
        /// upper-case input still matches the lower-case form that Guid.ToString produces. Returns
        /// null when the cache gives no list or no project matches.
        /// </summary>
        public async Task<ProjectInformation> GetProjectByGuidAsync(string projectGuid, int currentUserId)
        {
            // Checked up front because the comparison lambda calls ToLowerInvariant on this value.
            if (projectGuid == null)
                throw new ArgumentNullException(nameof(projectGuid));
            return (await this.GetAvailableProjectsAsync(true, currentUserId).ConfigureAwait(false))?.FirstOrDefault(p => p.UniqueId.ToString().ToLowerInvariant() == projectGuid.ToLowerInvariant());
        }


        public async Task CloseProjectAsync(int sessionId, int projectId)
        {
            // Zero or negative ids are rejected here, so no call reaches the server for them.
            if (sessionId < 1 || projectId < 1)
                throw new ArgumentException("sessionId and projectId must be > 0");
            await _appServerProxy.RunServiceMethod(async service =>
            {
                await service.CloseProjectAsync(sessionId, projectId).ConfigureAwait(false);
            }).ConfigureAwait(false);
        }


        /// <summary>
        /// First has the server register the current user if it is absent, then asks for that
        /// user's projects in the given role type. A null reply becomes an empty array.
        /// </summary>
        public async Task<ProjectInformation[]> GetAvailableProjectsForRoleAsync(int roleType)
        {
            var userId = _appServerProxy.RunServiceMethod(s =>
            {
                return s.AddUserIfNotExist();
            });
            var projects = await _appServerProxy.RunServiceMethod(async s =>
            {
                return await s.GetProjectsForUserAsync(userId, roleType).ConfigureAwait(false);
            }).ConfigureAwait(false);
            return projects ?? new ProjectInformation[0];
        }


        /// <summary>
        /// True reads the cached entries, false calls RefreshProjectsAsync instead. Either path
        /// returns null when the cache service returns null; otherwise each entry's Project is
        /// taken in order.
        /// </summary>
        public async Task<ProjectInformation[]> GetAvailableProjectsAsync(bool useCache, int currentUserId)
        {
            if (useCache)
            {
                var allProjectsFromCache = await _projectCacheService.GetProjectsAsync(_appServerProxy, currentUserId).ConfigureAwait(false);
                if (allProjectsFromCache == null)
                    return null;
                return allProjectsFromCache.Select(p => p.Project).ToArray();
            }
            var allProjects = await _projectCacheService.RefreshProjectsAsync(_appServerProxy, currentUserId).ConfigureAwait(false);
            if (allProjects == null)
                return null;
            return allProjects.Select(p => p.Project).ToArray();
        }


        public async Task<Role[]> GetRolesForProjectAsync(int projectId, int currentUserId, bool useCache = true)
        {
            // Roles come from the cache service. For WebCapture only roles of type WebLaunch are
            // kept, and a null list stays null.
            var roles = await this._projectCacheService.GetRolesAsync(this._appServerProxy, projectId, currentUserId).ConfigureAwait(false);
            if (this._stationType != StationType.WebCapture) 
                return roles;
            return roles?.Where(r => r.Type == (int)UserRoles.WebLaunch).ToArray();
        }


        /// <summary>
        /// For WebCapture this sees only WebLaunch roles, so a user without one gets the 403 raised
        /// by FindHighestRole.
        /// </summary>
        public async Task<Role> GetHighestRoleAsync(int projectId, int currentUserId)
        {
            var roles = await this.GetRolesForProjectAsync(projectId, currentUserId).ConfigureAwait(false);
            return this.FindHighestRole(roles);
        }


        /// <summary>
        /// Returns false when the GUID matches no available project. Otherwise it reads the
        /// project's roles straight from the cache service, without the WebCapture filter, and
        /// looks for the administrator role type.
        /// </summary>
        public async Task<bool> IsAdminUserAsync(string projectGuid, int currentUserId)
        {
            var project = await this.GetProjectByGuidAsync(projectGuid, currentUserId).ConfigureAwait(false);
            if (project == null)
                return false;
            var roles = await _projectCacheService.GetRolesAsync(this._appServerProxy, project.Id, currentUserId).ConfigureAwait(false);
            return roles.Any(x => x.Type == (int)RoleTypes.AdministratorRoleType);
        }


        public async Task<bool> GetUserAutoGetModeAsync(int userId, int projectId)
        {
            var stringValue = await _userSettingsRepository.GetUserStringAsync(userId, AutogetPropertyKey, projectId).ConfigureAwait(false);
            bool value;
            // A missing value or text that bool.TryParse rejects falls back to the inverse of
            // ReturnToQueuesAfterTaskClose. For example, a stored "yes" with that config true
            // yields false.
            if (string.IsNullOrEmpty(stringValue) || !bool.TryParse(stringValue, out value))
                return !this._commonConfig.ReturnToQueuesAfterTaskClose;
            return value;
        }


        public async Task SetUserAutoGetModeAsync(int userId, int projectId, bool value)
        {
            // bool.ToString writes "True" or "False", which bool.TryParse in
            // GetUserAutoGetModeAsync reads back.
            await _userSettingsRepository.SetUserStringAsync(userId, AutogetPropertyKey, value.ToString(), projectId).ConfigureAwait(false);
        }


        /// <summary>
        /// Blocking form of GetRolesForProjectAsync with the same WebCapture filtering.
        /// </summary>
        public Role[] GetRolesForProject(int projectId, int currentUserId, bool useCache = true)
        {
            var roles = _projectCacheService.GetRoles(_appServerProxy, projectId, currentUserId);
            if (this._stationType != StationType.WebCapture)
                return roles;
            return roles?.Where(r => r.Type == (int)UserRoles.WebLaunch).ToArray();
        }


        /// <summary>
        /// Picks by priority. The senior verificator role comes first, then the first role whose
        /// permissions include BatchCreation, else the first role in the array. With [basic,
        /// batch-creator, senior] the senior role wins; without it the batch-creator does; with
        /// only basic that one is returned.
        /// </summary>
        public Role FindHighestRole(Role[] roles)
        {
            // Null and empty are both reported as HTTP 403 with the localized no-rights message.
            if (roles == null || roles.Length == 0)
                throw new HttpException(403, GlobalResources.NoRightsForCurrentProject);
            var systemRole = roles.FirstOrDefault(r => r.Type == (int)RoleTypes.SeniorVerificatorRoleType);
            if (systemRole != null)
                return systemRole;
            return roles.FirstOrDefault(r => r.Permissions.HasFlag(RolePermissions.BatchCreation)) ?? roles.First();
        }


        public ProjectInformation[] GetAvailableProjects(bool useCache, int currentUserId)
        {
            // WebCapture and WebScanning ask the server for projects by role, WebVerification
            // reads the cache, and any other station type throws.
            switch (this._stationType)
            {
                case StationType.WebCapture:
                    return GetAvailableProjectsForRole((int)UserRoles.WebLaunch);
                case StationType.WebVerification:
                {
                    var allProjects = _projectCacheService.GetProjects(_appServerProxy, currentUserId);
                    return allProjects.Select(p => p.Project).ToArray();
                }
                case StationType.WebScanning:
                    return GetAvailableProjectsForRole((int)UserRoles.WebScanning);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        public ProjectInformation[] GetAvailableProjectsForRole(int roleType)
        {
            // Same two-step server query as the async form: ensure the user exists, then list
            // projects for that role. A null reply becomes an empty array.
            var userId = _appServerProxy.RunServiceMethod(s => s.AddUserIfNotExist());
            var projects = _appServerProxy.RunServiceMethod(s => s.GetProjectsForUser(userId, roleType));
            return projects ?? new ProjectInformation[0];
        }
    }
}
