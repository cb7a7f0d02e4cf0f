/*
 * Renders the main capture page for one project. Index first checks the bound parameters, then
 * makes the requested project current for the signed-in user, and then fills MainModel with the
 * project's GUID and the batch types the user may work with. GetAllowedBatchTypes builds that list
 * from three sources. It keeps the types whose processing stages match an available queue and that
 * the user's current role allows, and it uses the project's full batch type list to turn ids into
 * objects. The EULA text, session and user name reach the view through ViewBag. A failure in
 * parameter validation or in setting the project renders the ErrorInfo view instead.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Web.SessionState;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.BusinessModels.WebCapture;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;
using ServerTools = Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.Controllers
{
    [WelleLiaAuthorize]
    [AllowTestingAccess]
    [System.Web.Mvc.SessionState(SessionStateBehavior.ReadOnly)]
    public class MainController : WelleLiaController
    {
        private readonly IStateManager _stateManager;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        private readonly IBatchTypeRepository _batchTypeRepository;
        private readonly IQueueRepository _queueRepository;
        private readonly IServerInfoRepository _serverInfoRepository;
        private readonly IUserSettingsRepository _userSettingsRepository;

        public MainController(IStateManager stateManager, IVerificationAuthInfoStorage authInfoStorage,
            IBatchTypeRepository batchTypeRepository, IQueueRepository queueRepository,
            IServerInfoRepository serverInfoRepository, IUserSettingsRepository userSettingsRepository)
        {
            _stateManager = stateManager;
            _authInfoStorage = authInfoStorage;
            _batchTypeRepository = batchTypeRepository;
            _queueRepository = queueRepository;
            _serverInfoRepository = serverInfoRepository;
            _userSettingsRepository = userSettingsRepository;
        }

        /// <summary>
        /// NoStore with a zero duration stops the page from being cached, so each visit reloads the
        /// current project and its batch types.
        /// </summary>
        [OutputCache(NoStore = true, Duration = 0, VaryByParam = "None")]
        public async Task<ActionResult> Index(int projectId)
        {
            ViewBag.StationType = StationType.WebCapture;
            // The EULA is fetched in the language of the current culture before any early return,
            // so ViewBag carries it on the error paths as well.
            ViewBag.EulaText = await _userSettingsRepository
                .GetEulaTextAsync(ServerTools.LanguagesTools.GetCurrentCultureLanguageInfo().Id)
                .ConfigureAwait(false);

            if (!ModelState.IsValid)
            {
                var sb = new StringBuilder();
                // Every ModelState key is reported, whether or not that entry holds an error, and
                // messages are joined by single spaces; for example, two keys give "msgA msgB".
                foreach(var parameter in ModelState)
                {
                    if (sb.Length > 0)
                        sb.Append(" ");
                    sb.AppendFormat(GlobalResources.ParameterWrong, parameter.Key);
                }
                return View("ErrorInfo", new ErrorModel{ Message = sb.ToString()});
            }

            // A false result is shown as a wrong projectId. The steps below read the current
            // project, so they must run after this call.
            if (!await _stateManager.SetCurrentProjectAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false))
                return View("ErrorInfo", new ErrorModel{ Message = string.Format(GlobalResources.ParameterWrong, "projectId")});

            ViewBag.SessionId = _authInfoStorage.ToString();
            ViewBag.UserName = _authInfoStorage.User?.FullName;

            var model = new MainModel();
            var project = await _stateManager.GetCurrentProjectAsync(null, _authInfoStorage.User.Id).ConfigureAwait(false);
            // If no current project comes back, ProjectGuid stays unset but the page still
            // renders; otherwise the GUID is upper-cased with invariant culture.
            if (project != null)
                model.ProjectGuid = project.UniqueId.ToString().ToUpperInvariant();
            model.ProjectId = projectId;
            model.BatchTypes = await GetAllowedBatchTypes(projectId).ConfigureAwait(false);

            return View(model);
        }

        /// <summary>
        /// Returns the batch types that are both reachable through the user's available queues and
        /// allowed for the user's current role, in the order the role query returns them.
        /// </summary>
        private async Task<BatchType[]> GetAllowedBatchTypes(int projectId)
        {
            // Получение списка типов пакетов, которые доступны в очередях
            var queues = await _queueRepository.GetAvailableQueuesAsync(_authInfoStorage.CurrentRequestSessionId, projectId).ConfigureAwait(false);
            var stages = await _serverInfoRepository.GetProcessingStagesAsync(projectId, _authInfoStorage.User.Id, -1).ConfigureAwait(false);
            var batchTypesList = new System.Collections.Generic.HashSet<int>();
            // Collects the batch type id of each stage whose Id equals an available queue's Id.
            // The HashSet keeps one copy when several queues lead to the same type.
            foreach(var q in queues)
            {
                foreach(var stage in stages)
                {
                    if (stage.Id == q.Id)
                        batchTypesList.Add(stage.BatchTypeId);
                }
            }

            // Все типы пакетов, доступных текущему пользователю
            var userRole = await _stateManager.GetCurrentRoleAsync(this.Request, _authInfoStorage.User.Id).ConfigureAwait(false);
            // Null results become empty arrays, so the query below yields an empty array instead
            // of throwing.
            var allowedBatchTypes = await this._batchTypeRepository.GetAllowedBatchTypesAsync(_authInfoStorage.User.Id, projectId, userRole).ConfigureAwait(false) ?? new BatchTypeIdentity[0];
            var allBatchTypes = await this._batchTypeRepository.GetBatchTypesAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false) ?? new BatchType[0];

            // ToDictionary throws if two batch types share an Id.
            var allBatchTypesDict = allBatchTypes.ToDictionary(batchType => batchType.Id);
            return allowedBatchTypes
                .Where(batchTypeIdentity => batchTypesList.Contains(batchTypeIdentity.Id))
                .Select(batchTypeIdentity =>
                {
                    // Id 0 is resolved to an entry with the default name without a lookup, so it
                    // need not appear in allBatchTypes.
                    if (batchTypeIdentity.Id == 0)
                        return new BatchType {Id = 0, Name = Common.DefaultBatchTypeName};
                    // Any other id that is allowed and queued but missing from the full list
                    // throws, so Index fails instead of rendering a partial list.
                    if (!allBatchTypesDict.TryGetValue(batchTypeIdentity.Id, out var bt))
                        throw new Exception($"GetAllowedBatchTypes({projectId}): {nameof(allBatchTypes)}.TryGetValue({batchTypeIdentity.Id})!");
                    return bt;
                })
                .ToArray();
        }
    }
}
