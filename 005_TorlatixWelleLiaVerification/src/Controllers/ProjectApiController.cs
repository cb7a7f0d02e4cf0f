/*
 * JSON endpoints for choosing a project. Two GET actions return the user's available projects
 * sorted by name, each wrapped in its own response and error-handling style. A POST action checks
 * the chosen project and then switches to it by throwing RedirectingException. The injected
 * station type decides the redirect target.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.SessionState;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using JetBrains.Annotations;
using NLog;

namespace Torlatix.WelleLia.Verification.Controllers
{
    [WelleLiaAuthorize(UseSessionInfo = false)]
    [AllowTestingAccess]
    [System.Web.Mvc.SessionState(SessionStateBehavior.ReadOnly)]
    public sealed class ProjectApiController : WelleLiaController
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IStateManager _stateManager;
        private readonly IProjectRepository _projectRepository;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        /// <summary>
        /// Chooses, in SetCurrentProject, whether the redirect goes to the Main page or to the
        /// queue list.
        /// </summary>
        private readonly StationType _stationType;

        [UsedImplicitly]
        public ProjectApiController(IStateManager stateManager, IProjectRepository projectRepository,
            IVerificationAuthInfoStorage authInfoStorage, StationType stationType)
        {
            _stateManager = stateManager;
            _projectRepository = projectRepository;
            _authInfoStorage = authInfoStorage;
            _stationType = stationType;
        }

        [System.Web.Mvc.HttpGet]
        [JsonHandleError]
        public async Task<JsonResult> GetProjects()
        {
            var projects = await _projectRepository.GetAvailableProjectsAsync(false, _authInfoStorage.User.Id).ConfigureAwait(false);
            // A null repository result passes null on instead of throwing. GET must be allowed
            // explicitly because MVC JSON results refuse GET by default.
            return JsonTools.GetResult(projects?.OrderBy(pi => pi.Name), JsonRequestBehavior.AllowGet);
        }

        [System.Web.Mvc.HttpGet]
        [HandleJsonWebApiError]
        public async Task<ActionResult> GetCurrentProjects()
        {
            Logger.Debug("Request current projects");
            var projects = await _projectRepository.GetAvailableProjectsAsync(false, _authInfoStorage.User.Id).ConfigureAwait(false);
            // Returns the same sorted list through Ok, with errors handled by
            // HandleJsonWebApiError instead of JsonHandleError.
            return Ok(projects?.OrderBy(pi => pi.Name));
        }

        [System.Web.Mvc.HttpPost][JsonHandleError][ValidateAntiForgeryToken]
        public async Task<JsonResult> SetCurrentProject(int projectId)
        {
            // An unknown or inaccessible project is answered with plain JSON false, and no
            // redirect happens.
            if (!await _stateManager.CheckProjectIdAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false))
                return JsonTools.GetResult(false, JsonRequestBehavior.DenyGet);

            if (_stationType == StationType.WebCapture)
            {
                // The redirect is signalled by an exception rather than a return value; for
                // example, projectId 7 gives "/Main?projectId=7".
                throw new RedirectingException(string.Empty, "/Main?projectId=" + projectId);
            }
            else
            {
                // Для перенаправления на страницу очередей определяется наивысшая роль пользователя в выбранном проекте
                var roles = await _projectRepository.GetHighestRoleAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false);
                // For example, projectId 7 with a highest role whose Id is 2 gives
                // "/QueueList?projectId=7&roleId=2".
                throw new RedirectingException(string.Empty, "/QueueList?projectId=" + projectId + "&roleId=" + roles.Id);
            }
        }
    }
}
