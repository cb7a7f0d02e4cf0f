/*
 * Reads and writes one user's auto-get-task setting for a project over HTTP, with the user id
 * taken from the injected auth info storage and the project id from the caller. Both actions pass
 * the work to the project repository and wrap the result with Ok.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.Controllers
{
    [WelleLiaAuthorize(UseSessionInfo = false), AllowTestingAccess]
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class UserSettingsController : WelleLiaController
    {
        private readonly IProjectRepository _projectRepository;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;

        public UserSettingsController(IProjectRepository projectRepository, IVerificationAuthInfoStorage authInfoStorage)
        {
            _projectRepository = projectRepository;
            _authInfoStorage = authInfoStorage;
        }

        /// <summary>
        /// This POST changes stored state, so it requires an anti-forgery token; the GET below only
        /// reads and does not.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        [HandleJsonWebApiError]
        public async Task<ActionResult> SetAutoGetTask(int projectId, bool value)
        {
            // The user id comes from the auth storage, not the request, so only projectId and
            // value are client-supplied.
            await _projectRepository.SetUserAutoGetModeAsync(_authInfoStorage.User.Id, projectId, value).ConfigureAwait(false);
            return Ok(null);
        }

        [HttpGet]
        [HandleJsonWebApiError]
        public async Task<ActionResult> GetAutoGetTask(int projectId)
        {
            var value = await _projectRepository.GetUserAutoGetModeAsync(_authInfoStorage.User.Id, projectId).ConfigureAwait(false);
            return Ok(value);
        }
    }
}
