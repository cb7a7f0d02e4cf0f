using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.Routing;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Utils;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;
using Newtonsoft.Json;
using NLog;

namespace Torlatix.WelleLia.Verification.Controllers
{
    /// <summary>
    /// Represents the controller which procces a queue list
    /// </summary>
    [AllowTestingAccess]
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public class VerificationController : WelleLiaController
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly IStateManager _stateManager;
        private readonly IQueueRepository _queueRepository;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        private readonly IProjectRepository _projectRepository;
        private readonly IBatchRepository _batchRepository;
        private readonly IBatchTypeRepository _batchTypeRepository;
        private readonly IUserSettingsRepository _userSettingsRepository;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="stateManager"></param>
        /// <param name="queueRepository"></param>
        /// <param name="authInfoStorage"></param>
        /// <param name="projectRepository"></param>
        /// <param name="batchRepository"></param>
        /// <param name="batchTypeRepository"></param>
        public VerificationController(
            IStateManager stateManager,
            IQueueRepository queueRepository,
            IVerificationAuthInfoStorage authInfoStorage,
            IProjectRepository projectRepository,
            IBatchRepository batchRepository,
            IBatchTypeRepository batchTypeRepository,
            IUserSettingsRepository userSettingsRepository)
        {
            _stateManager = stateManager;
            _queueRepository = queueRepository;
            _authInfoStorage = authInfoStorage;
            _projectRepository = projectRepository;
            _batchRepository = batchRepository;
            _batchTypeRepository = batchTypeRepository;
            _userSettingsRepository = userSettingsRepository;
        }

        /// <summary>
        /// Queue list action
        /// </summary>
        /// <param name="projectId">Required parameter. Selected project identifier in the project tree.</param>
        /// <returns>View</returns>
        [WelleLiaAuthorize]
        [OutputCache(Duration = 0, VaryByParam = "None", NoStore = true)]
        public async Task<ActionResult> QueueList(int projectId, bool? autoget, int[] autogetStageId)
        {
            if (!ModelState.IsValid)
            {
                return onInvalidModel();
            }

            ViewBag.UserName = _authInfoStorage.User?.FullName;
            ViewBag.SessionId = _authInfoStorage.ToString();
            // ConfigureAwait(false) means the rest of the action may run without the request
            // context, so only ViewBag and the view result are touched after the await.
            ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id).ConfigureAwait(continueOnCapturedContext: false);
            // Auto pick-up is off unless the query string turns it on explicitly.
            ViewBag.Autoget = autoget ?? false;
            // The view receives the stage ids as one comma-separated string, e.g. stages 3 and 7
            // become "3,7"; with no stages given it is empty.
            ViewBag.StageIdsToWait = autogetStageId == null ? "" : string.Join(",", autogetStageId);

            return View();
        }

        /// <summary>
        /// Action for verification WebGui (Verify.cshtml)
        /// </summary>
        /// <returns></returns>
        [WelleLiaAuthorize(UseSessionInfo = false)]
        public async Task<ActionResult> Verify()
        {
            Logger.Debug("Request Verify.cshtml");
            ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id).ConfigureAwait(continueOnCapturedContext: false);
            // The absolute application path lets the browser client build request urls independent
            // of the current route.
            ViewBag.BaseUrl = Request.GetAbsoluteAppPath(false);

            return View("~/Views/Verification/Verify.cshtml");
        }

        /// <summary>
        /// Action for verification WebGui (Verify.cshtml) in WebCapture mode
        /// </summary>
        /// <returns></returns>
        [WelleLiaAuthorize]
        [OutputCache(Duration = 0, VaryByParam = "None", NoStore = true)]
        public async Task<ActionResult> VerifyWebCapture(int projectId, int batchId)
        {
            // Set before delegating so that Verify renders the same view in web-capture mode;
            // Verify itself never sets the station type.
            ViewBag.StationType = StationType.WebCapture;
            // The projectId and batchId arguments are bound only for authorization and routing;
            // the view obtains what it needs elsewhere.
            return await Verify().ConfigureAwait(false);
        }

        /// <summary>
        /// Tasks action. Shows the list of tasks in the selected queue.
        /// </summary>
        /// <param name="projectId">Required parameter. Selected project identifier in the project tree.</param>
        /// <param name="roleId">Required parameter. Selected role identifier in the project tree.</param>
        /// <param name="stageId">Required parameter. Selected queue identifier in the project tree.</param>
        /// <param name="postponed">False for queues with the corresponding stage type. True for queue "Postponed tasks"</param>
        /// <returns>View with the list of tasks.</returns>
        [WelleLiaAuthorize]
        [OutputCache(Duration = 0, VaryByParam = "None", NoStore = true)]
        public async Task<ActionResult> Tasks(int projectId, int roleId, int[] stageId, bool postponed = false)
        {
            if (!ModelState.IsValid)
            {
                return onInvalidModel();
            }

            // Same project/role check as in Documents; User is dereferenced directly here, so this
            // action relies on WelleLiaAuthorize having set an authenticated user.
            var isProjectRoleValid = await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false);
            if (!isProjectRoleValid)
            {
                return errorResult(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }

            // The postponed-tasks queue has no stage of its own, so the name lookup is skipped and
            // the view gets an empty title.
            ViewBag.QueueName = postponed
                ? string.Empty
                : await _queueRepository.GetQueueNameAsync(_authInfoStorage.CurrentRequestSessionId, projectId, stageId).ConfigureAwait(false);
            ViewBag.SessionId = _authInfoStorage.ToString();
            ViewBag.UserName = _authInfoStorage.User?.FullName;
            ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id).ConfigureAwait(continueOnCapturedContext: false);

            return View();
        }

        /// <summary>
        /// Batch list action. Shows the list of unlocked batches on the batch promt stage in the selected queue.
        /// </summary>
        /// <param name="projectId">Required parameter. Selected project identifier in the project tree.</param>
        /// <returns>View with the list of unlocked batches.</returns>
        [WelleLiaAuthorize]
        [OutputCache(Duration = 0, VaryByParam = "None", NoStore = true)]
        public async Task<ActionResult> Batches(int projectId)
        {
            if (!ModelState.IsValid)
            {
                return onInvalidModel();
            }

            var role = _authInfoStorage.CurrentRole;

            // Users without the batch-list right are sent back to the queue list of the same
            // project and role instead of getting an error.
            if (RoleTools.HasAnyPermission(role, RolePermissions.BatchListBrowsing))
            {
                ViewBag.SessionId = _authInfoStorage.ToString();
                ViewBag.UserName = _authInfoStorage.User?.FullName;
                ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id).ConfigureAwait(continueOnCapturedContext: false);

                return View();
            }

            var routeValues = new RouteValueDictionary
            {
                { "action", "QueueList" }, 
                { "projectId", projectId }, 
                { "roleId", role.Id }
            };

            return RedirectToRoute("DefaultAction", routeValues);
        }

        /// <summary>
        /// Shows one batch from the batch list of the selected queue to the current verifier
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="roleId"></param>
        /// <param name="batchId"></param>
        /// <returns></returns>
        [WelleLiaAuthorize]
        [OutputCache(Duration = 0, VaryByParam = "None", NoStore = true)]
        public async Task<ActionResult> Documents(int projectId, int roleId, int batchId)
        {
            if (!ModelState.IsValid)
            {
                return onInvalidModel();
            }

            // Must run before any data is loaded so that a user cannot open a batch through a
            // project or role that is not theirs.
            var isProjectRoleValid = await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false);
            if (!isProjectRoleValid)
            {
                return errorResult(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }
            
            ViewBag.SessionId = _authInfoStorage.ToString();
            ViewBag.UserName = _authInfoStorage.User?.FullName;
            ViewBag.EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id).ConfigureAwait(continueOnCapturedContext: false);
            
            // An owner id above zero means the batch is held by someone, so it is rejected with a
            // parameter error rather than shown to a second verifier.
            var batch = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);

            if (batch.OwnerId > 0)
            {
                return errorParameterResult(nameof(batchId));
            }

            // First throws if the chosen role is not among the user's roles for the project; the
            // earlier project/role check is what keeps this from failing on a normal request.
            var role = (await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id, true).ConfigureAwait(false)).First(r => r.Id == roleId);

            var allowedBatchTypesIdentities = await _batchTypeRepository.GetAllowedBatchTypesAsync(_authInfoStorage.User.Id, projectId, role).ConfigureAwait(false);

            // When the batch's type is not among the types this role may open, the action returns
            // null, which MVC turns into an empty response instead of an error view.
            if (allowedBatchTypesIdentities.All(bt => bt.Id != batch.BatchTypeId))
            {
                return null;
            }

            return View(batch);
        }
        
        /// <summary>
        /// Joins one message per model-state entry with single spaces, e.g. two bad keys give two
        /// formatted ParameterWrong texts separated by a space. Every key is listed, including
        /// those without errors.
        /// </summary>
        private ActionResult onInvalidModel(bool isInline = false)
        {
            var sb = new StringBuilder();
            foreach (var modelState in ModelState)
            {
                if (sb.Length > 0)
                {
                    sb.Append(" ");
                }
                sb.AppendFormat(GlobalResources.ParameterWrong, modelState.Key);
            }
            return errorResult(sb.ToString(), isInline);
        }

        /// <summary>
        /// All error paths render the shared ErrorInfo view; isInline is passed through so the view
        /// can render a fragment instead of a full page.
        /// </summary>
        private ActionResult errorResult(string message, bool isInline = false)
        {
            return View("ErrorInfo", new ErrorModel { Message = message, IsInline = isInline });
        }

        private ActionResult errorParameterResult(string name, bool isInline = false)
        {
            return errorResult(string.Format(GlobalResources.ParameterWrong, name), isInline);
        }
    }
}
