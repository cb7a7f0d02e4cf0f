/*
 * Keeps a user's current project and role in user settings and resolves them for web requests,
 * checking each id against the projects and roles the repositories report for that user. The
 * setters validate first and write settings only when the project is found, and for the combined
 * setter also the role. The getters prefer ids from the query string and fall back to stored
 * settings. Project lookups all go through one private helper, which retries once with the cache
 * bypassed when a project is missing. Task checks load task properties and documents in parallel
 * and pass them to the task repository, but only for a new session.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

using Torlatix.WelleLia.Verification.BusinessLogic.Serializers;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public sealed class StateManager : IStateManager
    {
        private readonly IUserSettingsService _settingsService;
        private readonly IProjectRepository _projectRepository;
        private readonly ITaskRepository _taskRepository;
        private readonly IServerInfoRepository _serverInfoRepository;
        private readonly ILicenseManager _licenseManager;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        /// <summary>
        /// Decides whether roles are resolved at all, since GetCurrentRoleAsync returns null
        /// outside WebCapture and WebVerification, and whether CheckProjectAndRoleValidAsync checks
        /// the role.
        /// </summary>
        private readonly StationType _stationType;

        public StateManager(IUserSettingsService settingsService,
            IProjectRepository projectRepository, 
            IServerInfoRepository serverInfoRepository,
            ITaskRepository taskRepository,
            ILicenseManager licenseManager,
            IVerificationAuthInfoStorage authInfoStorage, 
            StationType stationType)
        {
            _settingsService = settingsService;
            _projectRepository = projectRepository;
            _serverInfoRepository = serverInfoRepository;
            _taskRepository = taskRepository;
            _licenseManager = licenseManager;
            _authInfoStorage = authInfoStorage;
            _stationType = stationType;
        }

        /// <summary>
        /// Сохраняет в настройках Id проекта
        /// </summary>
        /// <exception cref="ArgumentException">Некорректный Id проекта</exception>
        /// <returns>True, если данные корректны, иначе false</returns>
        public async Task<bool> SetCurrentProjectAsync(int projectId, int userId)
        {
            // Non-positive ids raise an exception rather than returning false, so callers see a
            // malformed argument differently from a project the user cannot access.
            if (projectId <= 0)
                throw new ArgumentException("bad project id");

            var projectInformation = await getProjectByIdAsync(projectId, userId).ConfigureAwait(false);

            if (projectInformation == null)
                return false;

            await _settingsService.SetInt(UserSettingTypes.CurrentProjectId, projectInformation.Id)
                .ConfigureAwait(false);

            return true;
        }

        /// <summary>
        /// Сохраняет в настройках Id проекта и роли
        /// </summary>
        /// <exception cref="ArgumentException">Некорректный Id проекта</exception>
        /// <returns>True, если данные корректны, иначе false</returns>
        public async Task<bool> SetCurrentProjectAndRoleAsync(int projectId, int roleId, int userId)
        {
            // The project is written to settings before the role is checked, so a false result
            // from an unknown role still leaves the new project id stored next to the previous
            // role.
            var isCurrentProjectSetted = await SetCurrentProjectAsync(projectId, userId)
                .ConfigureAwait(false);

            if (!isCurrentProjectSetted)
                return false;

            var rolesForProject = await _projectRepository.GetRolesForProjectAsync(projectId, userId)
                .ConfigureAwait(false);

            // A null role list and a missing role id both end as false without touching the stored
            // role.
            var role = rolesForProject?.FirstOrDefault(r => r.Id == roleId);

            if (role == null)
                return false;

            // The role is stored through RoleSerializer.Serialize, and GetCurrentRoleAsync reads
            // it back with RoleSerializer.Deserialize.
            await _settingsService.Set(UserSettingTypes.UserRole, role, RoleSerializer.Serialize)
                .ConfigureAwait(false);

            return true;
        }

        /// <summary>
        /// Получение текущей роли пользователя
        /// </summary>
        /// <returns>Текущая роль</returns>
        public async Task<Role> GetCurrentRoleAsync(HttpRequestBase currentRequest, int currentUserId)
        {
            // Other station types get null without the request being read.
            if (_stationType != StationType.WebCapture &&
                _stationType != StationType.WebVerification)
                return null;

            var roleIdText = currentRequest.QueryString["roleId"];
            var projectIdText = currentRequest.QueryString["projectId"];

            // Both ids must be present and parse. For example, roleId=3&projectId=abc fails the
            // project parse and falls through to the stored role. When both parse, only the
            // repository answers, so an unknown role yields null rather than the stored one.
            if (!string.IsNullOrEmpty(roleIdText) && !string.IsNullOrEmpty(projectIdText) &&
                int.TryParse(roleIdText, out var roleId) && int.TryParse(projectIdText, out var projectId))
            {
                var rolesForProject = await _projectRepository.GetRolesForProjectAsync(projectId, currentUserId)
                    .ConfigureAwait(false);

                return rolesForProject?.FirstOrDefault(r => r.Id == roleId);
            }

            // default(Role) is returned when no role is stored.
            return await _settingsService.Get(UserSettingTypes.UserRole, default(Role), RoleSerializer.Deserialize)
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Returns true when the project is available to the user and the repository returns any
        /// non-null role list, even an empty one; no particular role is checked.
        /// </summary>
        public async Task<bool> CheckProjectIdAsync(int projectId, int userId)
        {
            if (projectId <= 0)
                throw new ArgumentException("bad project id");

            var project = await getProjectByIdAsync(projectId, userId).ConfigureAwait(false);

            if (project == null)
                return false;

            var rolesForProject = await _projectRepository.GetRolesForProjectAsync(projectId, userId)
                .ConfigureAwait(false);

            return rolesForProject != null;
        }

        /// <summary>
        /// Unlike CheckProjectIdAsync, there is no positive-id guard, so a non-positive id simply
        /// fails the lookup (after one refresh retry) and returns false.
        /// </summary>
        public async Task<bool> CheckProjectAndRoleValidAsync(int projectId, int roleId, int userId)
        {     
            var project = await getProjectByIdAsync(projectId, userId).ConfigureAwait(false);

            if (project == null)
                return false;

            // The role must exist for the project only on WebVerification stations; other station
            // types pass on the project check alone.
            if (_stationType == StationType.WebVerification)
            {
                var rolesForProject = await _projectRepository.GetRolesForProjectAsync(projectId, userId).ConfigureAwait(false);
                var role = rolesForProject?.FirstOrDefault(r => r.Id == roleId);
                if (role == null)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Получение текущего проекта
        /// </summary>
        public async Task<ProjectInformation> GetCurrentProjectAsync(HttpRequestBase currentRequest, int currentUserId)
        {
            // With a null request, both query lookups yield null, so resolution falls back to
            // stored settings.
            var projectIdentifierText = currentRequest?.QueryString["projectId"];

            // -1 marks an unresolved id; a failed TryParse overwrites it with 0, which is also
            // treated as unresolved.
            var projectIdentifier = -1;

            // A query projectId that parses is used as is, even if it is zero or negative. For
            // example, projectId=0 skips the taskId and settings fallbacks and the method returns
            // null.
            if (string.IsNullOrEmpty(projectIdentifierText) || !int.TryParse(projectIdentifierText, out projectIdentifier))
            {
                // if projectId is incorrect then try to get projectId from taskId
                var taskIdentifierText = currentRequest?.QueryString["taskId"];

                if (!string.IsNullOrEmpty(taskIdentifierText) && int.TryParse(taskIdentifierText, out int taskIdentifier))
                {
                    var taskProperties = await _taskRepository.GetTaskPropertiesAsync(taskIdentifier).ConfigureAwait(false);
                    // The task's project is used only when the returned properties carry the
                    // requested task id; otherwise the id stays unresolved and settings are
                    // consulted.
                    if (taskProperties.Id == taskIdentifier)
                        projectIdentifier = taskProperties.ProjectId;
                }

                // if projectId is incorrect and taskId is incorrect
                // then try to get projectId from user settings
                if (projectIdentifier <= 0)
                {
                    var cachedProjectIdentifier = await _settingsService.GetInt(UserSettingTypes.CurrentProjectId)
                        .ConfigureAwait(false);

                    projectIdentifier = cachedProjectIdentifier;
                }
            }

            // if projectId is incorrect, taskId is incorrect and settings have no projectId
            if (projectIdentifier <= 0)
                return null;

            // Even an id taken from settings or a task must still be among the user's available
            // projects, or null is returned.
            return await getProjectByIdAsync(projectIdentifier, currentUserId).ConfigureAwait(false);
        }

        public async Task<Role> GetRoleAndCheckTask(int projectId, int taskId, int roleId, int userId)
        {
            // CheckTask finishes before the role lookup, so anything it raises ends the method
            // before GetRole runs.
            await CheckTask(projectId, taskId, roleId).ConfigureAwait(false);
            return await GetRole(projectId, roleId, userId);
        }

        public async Task<Role> GetRole(int projectId, int roleId, int userId)
        {
            var rolesForProject = await _projectRepository.GetRolesForProjectAsync(projectId, userId).ConfigureAwait(false);
            return rolesForProject?.FirstOrDefault(r => r.Id == roleId);
        }
        
        public async Task CheckTask(int projectId, int taskId, int roleId)
        {   
            // Validation runs only for a new session; later requests skip both repository calls.
            if (_authInfoStorage.IsNewSession)
            {
                var taskInfoTask = _taskRepository.GetTaskPropertiesAsync(taskId);
                var documentsTask = _taskRepository.GetDocumentsAsync(taskId);
                // Both loads start before the await, so they run concurrently, and reading Result
                // afterwards does not block because both tasks have completed.
                await Task.WhenAll(taskInfoTask, documentsTask).ConfigureAwait(false);
                var taskInfo = taskInfoTask.Result;
                var documents = documentsTask.Result;
                _taskRepository.ValidateTaskData(projectId, roleId, taskId, taskInfo, documents, true);
            }
        }

        /// <summary>
        /// The first call reads the possibly cached project list; only the internal retry passes
        /// false.
        /// </summary>
        private async Task<ProjectInformation> getProjectByIdAsync(int projectId, int currentUserId, bool useCache = true)
        {
            var availableProjects = await _projectRepository.GetAvailableProjectsAsync(useCache,
                currentUserId)
                .ConfigureAwait(false);

            var projectInformation = availableProjects?.FirstOrDefault(pi => pi.Id == projectId);

            // The recursion goes at most one level deep, because the retry passes useCache false
            // and this condition cannot hold again. A project still missing after the refresh
            // yields null.
            if (projectInformation == null && useCache)
                // try force refresh cache and then try again
                return await getProjectByIdAsync(projectId, currentUserId, false)
                    .ConfigureAwait(false);

            return projectInformation;
        }
    }
}
