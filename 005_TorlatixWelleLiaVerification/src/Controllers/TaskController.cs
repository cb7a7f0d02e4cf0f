/*
 * Serves the verification client's task workflow: it hands out a task for verification, lists
 * postponed and queued tasks, runs recognition and apply-changes subtasks, and routes a task to
 * another processing stage. Actions take the caller's session id, user, project, role and cached
 * task from the injected auth-info storage and pass them to the task, batch, queue and project
 * repositories and to the task update algorithms. Most routing actions go through moveToStage,
 * which releases the license before the move and cancels the task when the move fails. After a
 * successful route, CloseCurrentSession releases the license and then closes the session. GetTask
 * does the same when it rejects its parameters or catches an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Mvc.Async;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.BusinessLogicTypes;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.ApplyChangesModel;
using Torlatix.WelleLia.Verification.Models.RecognizeModels;
using Torlatix.WelleLia.Verification.Models.RoutingModels;
using Torlatix.WelleLia.Verification.Utils;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using CSharpFunctionalExtensions;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.Controllers
{
    /// <summary>
    /// The ASP.NET read-only session state lets requests from one session run at the same time
    /// instead of one after another, but actions cannot write to the session.
    /// </summary>
    [AllowTestingAccess]
    [WelleLiaAuthorize]
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public sealed class TaskController : WelleLiaController
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        private readonly ITaskRepository _taskRepository;
        private readonly IQueueRepository _queueRepository;
        private readonly ILicenseManager _licenseManager;
        private readonly ITaskUpdateAlgorithms _taskUpdateAlgo;
        private readonly IServerInfoRepository _serverInfoRepository;
        private readonly ICommonConfig _commonConfig;
        private readonly ISessionRepository _sessionRepository;
        private readonly IStateManager _stateManager;
        /// <summary>
        /// Per-request source of the session id, the user, and the current project, role and task.
        /// GetInvalidParams also writes the fetched task back into CurrentTask.
        /// </summary>
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        private readonly IProjectRepository _projectRepository;
        private readonly IBatchRepository _batchRepository;

        /// <summary>
        /// Every dependency is supplied by the caller and stored as is. The controller creates no
        /// service of its own.
        /// </summary>
        public TaskController(ITaskRepository taskRepository, IQueueRepository queueRepository
            , IProjectRepository projectRepository
            , ILicenseManager licenseManager, ITaskUpdateAlgorithms taskUpdateAlgo
            , IServerInfoRepository serverInfoRepository, ICommonConfig commonConfig
            , ISessionRepository sessionRepository, IStateManager stateManager, IVerificationAuthInfoStorage authInfoStorage
            , IBatchRepository batchRepository)
        {
            _taskRepository = taskRepository;
            _queueRepository = queueRepository;
            _licenseManager = licenseManager;
            _taskUpdateAlgo = taskUpdateAlgo;
            _serverInfoRepository = serverInfoRepository;
            _commonConfig = commonConfig;
            _sessionRepository = sessionRepository;
            _stateManager = stateManager;
            _authInfoStorage = authInfoStorage;
            _projectRepository = projectRepository;
            _batchRepository = batchRepository;
        }

        [HttpGet]
        [JsonHandleError]
        public async Task<JsonResult> CountPostponed(int projectId, int roleId)
        {
            // The project and role are checked against the current user before any task is read. A
            // failed check throws, and the JsonHandleError filter turns that into the error
            // response.
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
            {
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }

            // The count covers every postponed task that the repository returns for this session
            // and project. The same query feeds GetPostponed.
            var tasks =
                await
                    _taskRepository.GetPostponedTasksAsync(_authInfoStorage.CurrentRequestSessionId, projectId, 0)
                        .ConfigureAwait(false);

            // A null array from the repository counts as zero, so the client always gets a number.
            return
                Infrastructure.JsonTools.GetResult(tasks?.Length ?? 0, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Finds the task behind a batch: it reads the batch's documents, takes the task id of the
        /// first one, and hands off to GetTask.
        /// </summary>
        [HttpGet]
        [HandleJsonWebApiError]
        [AsyncConfigurableTimeout("AsyncTimeout_Task_GetCaptureTask")]
        public async Task<ActionResult> GetCaptureTask(int? projectId, int? batchId, CancellationToken cancellationToken)
        {
            // This token is checked again after each slow call, so a client that has stopped
            // waiting gets a timeout result instead of the rest of the work.
            var httpclientCancellationToken = GetHttpCancellationToken(cancellationToken);

            if (httpclientCancellationToken.IsCancellationRequested)
            {
                return RequestTimeout();
            }

            var resultInvalidParams = GetInvalidCaptureParams(projectId, batchId);
            // GetInvalidCaptureParams only looks at projectId. So when projectId is set but
            // batchId is not, the list is empty and this batchId test is what rejects the request,
            // with an empty list.
            if (resultInvalidParams.Length > 0 || !batchId.HasValue)
            {
                Logger.Debug("Task parameters not valid: {0}", resultInvalidParams.ToString());
                return BadRequest(resultInvalidParams);
            }
            var currentSessionId = _authInfoStorage.CurrentRequestSessionId;
            var docs = await _batchRepository.GetBatchDocumentsAsync(currentSessionId, batchId.Value)
                       .ConfigureAwait(false);
            if (httpclientCancellationToken.IsCancellationRequested)
            {
                return RequestTimeout();
            }
            if (docs.Length == 0)
            {
                // A batch with no documents gives no task id, so batchId itself is reported as the
                // bad parameter.
                return BadRequest(new[] { nameof(batchId) });
            }

            var taskId = docs[0].TaskId;

            // Role, stage and fromPostponed are passed as null. The project and role comparison in
            // GetInvalidParams needs both ids, so it is skipped, and only the task id and project
            // checks apply.
            return await GetTask(projectId, null, null, taskId, null, cancellationToken).ConfigureAwait(false);
        }

        [HttpGet]
        [HandleJsonWebApiError]
        [AsyncConfigurableTimeout(nameof(ConfigParameterNames.AsyncTimeout_Task_GetTask))]
        public async Task<ActionResult> GetTask(int? projectId, int? roleId, int[] stageId, int? taskId, bool? fromPostponed
            , CancellationToken cancellationToken)
        {
            var httpclientCancellationToken = GetHttpCancellationToken(cancellationToken);

            if (httpclientCancellationToken.IsCancellationRequested)
            {
                return RequestTimeout();
            }

            Logger.Debug("Task/GetTask request with params: projectId={0}, roleId={1}, stageId={2}, taskId={3}",
                projectId ?? -1, roleId ?? -1, string.Join(", ", stageId ?? new int[0]), taskId ?? -1);
            // A rejected request also closes the current session, so the client has to start a new
            // one. The early timeout returns above and below close nothing.
            var resultInvalidParams = await GetInvalidParams(projectId, roleId, taskId).ConfigureAwait(false);
            if (resultInvalidParams.Length > 0)
            {
                await CloseCurrentSession().ConfigureAwait(false);
                Logger.Debug("Task parameters not valid: {0}", resultInvalidParams.ToString());
                return BadRequest(resultInvalidParams);
            }

            // These are read after validation. GetInvalidParams has just confirmed that the
            // requested project and role match them.
            var currentProject = _authInfoStorage.CurrentProject;
            var currentRole = _authInfoStorage.CurrentRole;

            if (httpclientCancellationToken.IsCancellationRequested)
            {
                return RequestTimeout();
            }

            try
            {
                Logger.Debug("Task get start");
                var taskInfo = await _taskRepository.GetTaskForVerificationAsync(_authInfoStorage.CurrentRequestSessionId,
                    _authInfoStorage.User.Id, _authInfoStorage.User.FullName, currentProject.Id, currentRole, stageId,
                    taskId, fromPostponed).ConfigureAwait(false);
                Logger.Debug("Task get successfully complete");

                // If the client gave up while the task was being fetched, the task is cancelled
                // before the timeout is returned. That is the task just obtained, or the requested
                // id when none came back. With neither available there is nothing to cancel.
                if (httpclientCancellationToken.IsCancellationRequested && (taskInfo != null || taskId.HasValue))
                {
                    await _taskRepository.CancelTaskAsync(_authInfoStorage.CurrentRequestSessionId,
                            taskInfo?.Id ?? taskId.Value)
                        .ConfigureAwait(false);

                    return RequestTimeout();
                }

                return Ok(taskInfo);
            }
            catch (TaskGetException taskEx)
            {
                await CloseCurrentSession().ConfigureAwait(false);
                Logger.Debug("Caught TaskGetException with ErrorType={0}", taskEx.ErrorType);
                return NotAcceptable(
                    new { Message = taskEx.ErrorType, Project = taskEx.ProjectId, Role = taskEx.RoleId, TaskId = taskEx.TaskId });
            }
            catch (LicenseException ex)
            {
                await CloseCurrentSession().ConfigureAwait(false);
                Logger.Debug("Caught LicenseException: {0}", ex);
                return PaymentRequired();
            }
            catch (Exception ex)
            {
                await CloseCurrentSession().ConfigureAwait(false);
                Logger.Error("Caught UnknownException, Message={0}", ex.Message);
                return InternalServerError(ex.Message);
            }
        }

        /// <summary>
        /// Returns the names and values of the bad parameters, or an empty array when the request
        /// fits the session. Project and role are compared only when both are given. For example, a
        /// session on project 3 with a request for projectId=4 and roleId=2 gives ["projectId=4",
        /// "roleId=2"].
        /// </summary>
        private async Task<string[]> GetInvalidParams(int? projectId, int? roleId, int? taskId)
        {
            if (projectId.HasValue
                && roleId.HasValue
                && (_authInfoStorage.CurrentProject?.Id != projectId || _authInfoStorage.CurrentRole?.Id != roleId))
            {
                Logger.Debug("Invalid projectId and roleId");
                return new[] { $"projectId={projectId}", $"roleId={roleId}" };
            }

            if (taskId.HasValue)
            {
                // The task cached for this request is preferred. The repository is asked only when
                // nothing is cached yet, and the result is then cached for later calls in the same
                // request.
                var currentTask = _authInfoStorage.CurrentTask
                                  ?? await _taskRepository.GetTaskPropertiesAsync(taskId.Value).ConfigureAwait(false);

                if (_authInfoStorage.CurrentTask == null)
                {
                    _authInfoStorage.CurrentTask = currentTask;
                }

                // Иногда запрашивается Task, который был получен не от проекта или роли, начавшей сессию,
                // проверка выполняется в TaskRepository
                if (currentTask.Id != taskId.Value)
                {
                    Logger.Debug("Invalid taskId");
                    return new[] { $"taskId={taskId}" };
                }

                // The project check here needs only projectId, unlike the combined check above. It
                // compares against the project that owns the task.
                if (projectId.HasValue && projectId.Value != currentTask.ProjectId)
                {
                    Logger.Debug("Invalid projectId");
                    return new[] { $"projectId={projectId}" };
                }
            }

            return new string[0];
        }

        /// <summary>
        /// Only a missing projectId counts as invalid here. When batchId is missing too, both names
        /// are returned so the client sees everything it left out.
        /// </summary>
        private string[] GetInvalidCaptureParams(int? projectId, int? batchId)
        {
            if (!projectId.HasValue)
            {
                if (!batchId.HasValue)
                {
                    Logger.Debug("Invalid projectId and batchId");
                    return new[] { nameof(projectId), nameof(batchId) };
                }

                Logger.Debug($"Invalid {nameof(projectId)}");
                return new[] { nameof(projectId) };
            }

            return new string[0];
        }

        [HttpGet]
        [HandleJsonWebApiError]
        public async Task<ActionResult> GetTaskDocument(int projectId, int taskId, int documentId)
        {
            // A single document id is wrapped in an array because the repository query takes a
            // list of ids.
            var documents = await _taskRepository.GetTaskDocumentsInfoAsync(_authInfoStorage.CurrentRequestSessionId,
                    projectId, taskId, new[] { documentId })
                .ConfigureAwait(false);

            return Ok(documents);
        }

        [HttpGet]
        [JsonHandleError]
        public async Task<JsonResult> GetPostponed(int projectId, int roleId)
        {
            // The project and role are validated the same way as in CountPostponed, before the
            // postponed list is read.
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
            {
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }

            var tasks =
                await
                    _taskRepository.GetPostponedTasksAsync(_authInfoStorage.CurrentRequestSessionId, projectId, 0)
                        .ConfigureAwait(false);

            if (tasks == null)
            {
                // A null repository result is passed through as a JSON null. An empty list is not
                // substituted.
                return Infrastructure.JsonTools.GetResult<TaskDescription[]>(null, JsonRequestBehavior.AllowGet);
            }

            // Each task is flattened into a TaskDescription. The stage type is turned into a
            // display queue name, because the postponed list has no queue lookup.
            return
                Infrastructure.JsonTools.GetResult(tasks.Select(task =>
                    new TaskDescription(task.Id, task.Priority, task.CreationTime, task.ModificationTime,
                        task.CanBeOpened)
                    {
                        BatchName = task.BatchName,
                        BatchId = task.BatchId,
                        Comment = task.Comment,
                        QueueName = ProcessingStageUtils.GetStageName(task.StageType)
                    }), JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        [JsonHandleError]
        public async Task<JsonResult> GetTasksOnStages(int projectId, int roleId, int[] stageIds, string regParamName,
            string regParamValue)
        {
            if (stageIds == null)
            {
                throw new ArgumentNullException(nameof(stageIds));
            }

            var isRoleValid =
                await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false);
            if (!isRoleValid)
            {
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }

            var roles = await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id, true).ConfigureAwait(false);
            // First throws InvalidOperationException when the project's roles for this user do not
            // include roleId.
            var currentRole = roles.First(r => r.Id == roleId);
            // Browsing task queues needs a separate permission. Without it a RedirectingException
            // is thrown rather than an access error.
            if (!RoleTools.HasAnyPermission(currentRole, RolePermissions.TaskQueueBrowsing))
            {
                throw new RedirectingException(string.Empty, "");
            }

            // The filter is applied only when the name is non-blank and the value is non-null. An
            // empty value string still filters, while a null value or blank name sends no filter
            // at all.
            var regParams =
                !string.IsNullOrWhiteSpace(regParamName) && regParamValue != null
                    ? new[] { new RegistrationProperty { Name = regParamName, Value = regParamValue } }
                    : Array.Empty<RegistrationProperty>();

            var allTasks =
                await
                    _taskRepository.GetAvailableTasksByStageIdAsync(_authInfoStorage.CurrentRequestSessionId, projectId, stageIds, false,
                                          regParams)
                        .ConfigureAwait(false);

            // Indexed by batch id so each task finds its batch in one lookup. ToDictionary throws
            // if two batches share an id.
            var batches = (await _batchRepository.GetBatchesAsync(_authInfoStorage.CurrentRequestSessionId, projectId))
                            .ToDictionary(b => b.Id);
            foreach (var task in allTasks)
            {
                // TryFind returns a Maybe. A task whose batch is missing, or whose batch has null
                // Properties, gets an empty array, so getTasksByStages can project the properties
                // without a null check.
                var registrationProperties = batches.TryFind(task.BatchId);
                task.RegistrationProperties = registrationProperties.HasValue
                        ? registrationProperties.Value.Properties ?? Array.Empty<RegistrationProperty>()
                        : Array.Empty<RegistrationProperty>();
            }

            var availableQueues =
                await _queueRepository.GetAvailableQueuesAsync(_authInfoStorage.CurrentRequestSessionId, projectId)
                    .ConfigureAwait(false);

            return
                Infrastructure.JsonTools.GetResult(
                    await getTasksByStages(_authInfoStorage.User.Id, projectId, stageIds, allTasks, availableQueues)
                        .ConfigureAwait(false), JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> CreateRecognitionTask(RecognizeDocumentsModel recognitionModel)
        {
            // Both lists are needed for the loop below, so a request missing either is rejected
            // before any task is read.
            if (recognitionModel?.DocumentsDescriptions == null || recognitionModel.DocumentsToRecognize == null)
            {
                return BadRequest();
            }

            foreach (var docDef in recognitionModel.DocumentsDescriptions)
            {
                // Распознавание при создании отдельной задачи используется только после добавления страницы, поэтому
                // формат не должен меняться когда отдельная задача завершается, условия просто для чистоты данных
                docDef.DocPosition = -1;
                // Documents that are not selected for recognition keep their place in the subtask
                // but have template processing, the unknown mark and template update all switched
                // off.
                if (!recognitionModel.DocumentsToRecognize.Any(id => docDef.DocumentId == id))
                {
                    docDef.ProcessTemplate = false;
                    docDef.SetUnknown = false;
                    docDef.UpdateTemplate = false;
                }
            }

            var changesTask =
                await _taskRepository.GetTaskPropertiesAsync(recognitionModel.TaskId).ConfigureAwait(false);
            // This creates a separate subtask rather than refreshing the task in place. Only its
            // id is returned, and GetSubtaskResult can then poll it.
            var task = await _taskUpdateAlgo
                .CreateRefreshTaskAsync(_authInfoStorage.CurrentRequestSessionId, recognitionModel, changesTask, true).ConfigureAwait(false);

            return Ok(task.TaskId);
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Postpone(PostponeModel postponeModel)
        {
            var currentRole = _authInfoStorage.CurrentRole;
            // Postponing is refused when the send-to-exceptions switch is off in configuration or
            // when the role lacks the postponement permission.
            if (_commonConfig.DisableSendToExceptions || !RoleTools.HasAnyPermission(currentRole, RolePermissions.TaskPostponement))
            {
                return Unauthorized();
            }

            // Changes are saved first only when asked. If the server-side refresh fails, the task
            // is cancelled and the client gets a JSON false instead of an error status. The task
            // is not postponed and the session stays open.
            if (postponeModel.SaveChanges)
            {
                var changesTask =
                    await _taskRepository.GetTaskPropertiesAsync(postponeModel.TaskId).ConfigureAwait(false);
                var status = await _taskUpdateAlgo
                    .RefreshTaskServerStateAsync(_authInfoStorage.CurrentRequestSessionId, postponeModel, changesTask, false).ConfigureAwait(false);

                if (status == CheckRulesRequestStatus.Failed)
                {
                    await _taskRepository.CancelTaskAsync(_authInfoStorage.CurrentRequestSessionId, postponeModel.TaskId).ConfigureAwait(false);
                    return Infrastructure.JsonTools.GetResult(false, JsonRequestBehavior.AllowGet);
                }
            }

            await _taskRepository.PostponeTaskAsync(_authInfoStorage.CurrentRequestSessionId, postponeModel.TaskId,
                    postponeModel.Comment)
                .ConfigureAwait(false);

            // The session is closed only after the postpone call succeeds. If that call throws,
            // the session is left open.
            await CloseCurrentSession().ConfigureAwait(false);

            return Ok();
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Finish(SendToStageModel sendToStageModel)
        {
            // Finish always routes to post-processing with priority 0, whatever the client sent.
            // It creates no new task and skips the rule check.
            sendToStageModel.StageId = (int)ProcessingStageType.VerificationPostProcessing;
            sendToStageModel.Priority = 0;
            // On failure moveToStage has already cancelled the task. The session is not closed on
            // this path.
            if (await moveToStage(sendToStageModel, createTask: false, checkRules: false).ConfigureAwait(false) == CheckRulesRequestStatus.Failed)
            {
                return InternalServerError();
            }

            await CloseCurrentSession().ConfigureAwait(false);

            return Ok();
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> MoveToStage(SendToStageModel sendToStageModel)
        {
            var role = _authInfoStorage.CurrentRole;

            var currentTask = await _taskRepository.GetTaskPropertiesAsync(sendToStageModel.TaskId).ConfigureAwait(false);
            // Because && binds tighter than ||, this reads as: the target is the task's current
            // stage, OR (send-to-stage is enabled AND the role may ignore routing). Staying on the
            // same stage is therefore always allowed.
            if (currentTask.StageExternalId == sendToStageModel.StageId
                || !_commonConfig.DisableSendToStage &&
                RoleTools.HasAnyPermission(role, RolePermissions.RoutingIgnoring))
            {
                // The rules are checked on every target except Processed. A new task is created
                // because createTask keeps its default of true.
                if (await moveToStage(sendToStageModel, sendToStageModel.StageId != (int)ProcessingStageType.Processed)
                    .ConfigureAwait(false) == CheckRulesRequestStatus.Failed)
                {
                    return InternalServerError();
                }
            }
            else
            {
                return Unauthorized();
            }

            await CloseCurrentSession().ConfigureAwait(false);

            return Ok();
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Rescan(SendToStageModel sendToStageModel)
        {
            if (_commonConfig.DisableSendToRescan)
            {
                return Unauthorized();
            }

            var changesTask =
                await _taskRepository.GetTaskPropertiesAsync(sendToStageModel.TaskId).ConfigureAwait(false);
            // Rescan keeps the task's current priority, or uses 0 when the task properties come
            // back null.
            sendToStageModel.Priority = changesTask?.Priority ?? 0;
            sendToStageModel.StageId = (int)ProcessingStageType.SendToRescan;

            if (await moveToStage(sendToStageModel).ConfigureAwait(false) == CheckRulesRequestStatus.Failed)
            {
                return InternalServerError();
            }

            await CloseCurrentSession().ConfigureAwait(false);

            return Ok();
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Reject(int projectId, int roleId, int taskId)
        {
            // A session that has just been created holds no task to reject, and a zero id names
            // none, so both are refused before the configuration switch is checked.
            if (_authInfoStorage.IsNewSession || taskId == 0)
            {
                return BadRequest();
            }
            if (_commonConfig.DisableReject)
            {
                return Unauthorized();
            }

            // Rejecting cancels the task and then closes the session. No stage move or rule check
            // takes place.
            await _taskRepository.CancelTaskAsync(_authInfoStorage.CurrentRequestSessionId, taskId).ConfigureAwait(false);
            await CloseCurrentSession().ConfigureAwait(false);

            return Ok();
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SendToExceptions(SendToStageModel changesModel)
        {
            if (_commonConfig.DisableSendToExceptions)
            {
                return Unauthorized();
            }

            // The stage and priority from the client are overwritten: the target is always
            // exception handling, at the task's current priority.
            changesModel.StageId = (int)ProcessingStageType.ExceptionHandling;
            var changesTask =
                await _taskRepository.GetTaskPropertiesAsync(changesModel.TaskId).ConfigureAwait(false);
            changesModel.Priority = changesTask?.Priority ?? 0;

            if (await moveToStage(changesModel).ConfigureAwait(false) == CheckRulesRequestStatus.Failed)
            {
                return InternalServerError();
            }

            await CloseCurrentSession().ConfigureAwait(false);

            return Ok();
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> SendToExceptionsUrgently(int projectId, int roleId, int taskId, string comment)
        {
            if (_commonConfig.DisableSendToExceptions)
            {
                return Unauthorized();
            }

            await _taskRepository.OpenTaskAsync(_authInfoStorage.CurrentRequestSessionId, taskId).ConfigureAwait(false);

            // The task is opened first, so the documents and properties read here come from the
            // task held by this session.
            var docs = await _taskRepository.GetDocumentsAsync(taskId).ConfigureAwait(false);

            var changesTask = await _taskRepository.GetTaskPropertiesAsync(taskId).ConfigureAwait(false);
            // UserId is set to 0 here, and the comment is HTML-decoded before it is stored.
            var changesModel = new SendToStageModel
            {
                Comment = HttpUtility.HtmlDecode(comment),
                Priority = changesTask?.Priority ?? 0,
                StageId = (int)ProcessingStageType.ExceptionHandling,
                ProjectId = projectId,
                RoleId = roleId,
                TaskId = taskId,
                UserId = 0,
                DocumentsDescriptions = docs.Where(doc => doc.Id > 0).Select(doc => new ApplyDocChangesModel
                {
                    DocPosition = -2, // Для срочной отправки на исключения важно порядок построить по позиции
                    DocumentId = doc.Id,
                    PagesDescriptions = doc.Pages?.Select(page => new ApplyPageChangesModel
                    {
                        PageId = page.Id,
                        ConfirmClassification = !page.HasClassificationWarning
                    }).ToArray()
                }).ToArray()
            };

            // This calls the update algorithm directly rather than moveToStage, so no license is
            // released before the move. The later CloseCurrentSession releases it. On failure the
            // task is cancelled and the license is not released.
            var state = await _taskUpdateAlgo.MoveToStageAsync(_authInfoStorage.CurrentRequestSessionId, changesModel,
                false, true, changesTask?.Priority ?? 0, false).ConfigureAwait(false);

            if (state == CheckRulesRequestStatus.Failed)
            {
                await _taskRepository.CancelTaskAsync(_authInfoStorage.CurrentRequestSessionId, changesModel.TaskId).ConfigureAwait(false);
                return InternalServerError();
            }

            await CloseCurrentSession().ConfigureAwait(false);

            return Ok();
        }

        [HttpPost]
        [JsonHandleError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> RecognizeDocuments(RecognizeDocumentsModel recognitionModel)
        {
            // Unlike CreateRecognitionTask, a bad model throws here, and the JsonHandleError
            // filter answers the error.
            if (recognitionModel?.DocumentsDescriptions == null || recognitionModel.DocumentsToRecognize == null)
            {
                throw new ArgumentNullException(nameof(recognitionModel));
            }

            // The documents are prepared as in CreateRecognitionTask, but the task is refreshed in
            // place and the refreshed data is returned.
            foreach (var docDef in recognitionModel.DocumentsDescriptions)
            {
                docDef.DocPosition = -2; // отличается от распознавания при создании задачи
                if (!recognitionModel.DocumentsToRecognize.Any(id => docDef.DocumentId == id))
                {
                    docDef.ProcessTemplate = false;
                    docDef.SetUnknown = false;
                    docDef.UpdateTemplate = false;
                }
            }

            var changesTask =
                await _taskRepository.GetTaskPropertiesAsync(recognitionModel.TaskId).ConfigureAwait(false);
            var state =
                await
                    _taskUpdateAlgo.RefreshTaskServerStateAsync(_authInfoStorage.CurrentRequestSessionId, recognitionModel, changesTask, true)
                        .ConfigureAwait(false);
            // Any status other than Completed, including Pending, is treated as a recognition
            // failure.
            if (state != CheckRulesRequestStatus.Completed)
            {
                throw new Exception(GlobalResources.RecognitionFailedMessage);
            }

            // The properties are read again after the refresh. A missing task, or one with a
            // different id, stops the request before the data is built.
            var task = await _taskRepository.GetTaskPropertiesAsync(recognitionModel.TaskId).ConfigureAwait(false);
            if (task == null || task.Id != recognitionModel.TaskId)
            {
                throw new InvalidOperationException(GlobalResources.EmptyTask);
            }

            // The data is built for the project that owns the task, not for the project in the
            // session, with the current user and role.
            var result = await _taskRepository.GetTaskDataAsync(recognitionModel.TaskId, task.ProjectId,
                _authInfoStorage.User.Id,
                _authInfoStorage.User.FullName, _authInfoStorage.CurrentRequestSessionId, _authInfoStorage.CurrentRole, true).ConfigureAwait(false);

            // The task data answered as GetTask answers it: its int-keyed dictionaries need the JSON.NET writer.
            return Ok(result);
        }

        [HttpPost]
        [HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> CreateApplyChangesTask(ApplyChangesModel changesModel)
        {
            // Queues the client's edits as a separate apply-changes subtask, leaving the parent
            // task unchanged here, and returns the created subtask.
            if (changesModel == null)
            {
                Logger.Debug("No ApplyChangesModel found. Incorrect request data");
                return BadRequest();
            }

            Logger.Debug("Task/CreateApplyChangesTask request for taskId={0}", changesModel.TaskId);
            var changesTask =
                await _taskRepository.GetTaskPropertiesAsync(changesModel.TaskId).ConfigureAwait(false);
            var task = await _taskUpdateAlgo.CreateRefreshTaskAsync(_authInfoStorage.CurrentRequestSessionId, changesModel,
                changesTask, true).ConfigureAwait(false);
            Logger.Debug("Apply changes subtask={0} was created", task.TaskId);

            return Ok(task);
        }

        [HttpGet]
        [HandleJsonWebApiError]
        public async Task<ActionResult> GetSubtaskResult(int taskId, int subtaskId)
        {
            // Non-positive ids are refused. The exception message is just the parameter name.
            if (subtaskId <= 0)
            {
                throw new ArgumentException(nameof(subtaskId));
            }

            var task = await _taskRepository.GetTaskPropertiesAsync(subtaskId).ConfigureAwait(false);
            // A subtask that can still be read under its own id is treated as not finished yet.
            // Once the lookup returns null or another id, it counts as completed.
            if (task != null && task.Id == subtaskId)
            {
                return Ok(new { Status = CheckRulesRequestStatus.Pending });
            }

            // Item1 holds the documents and Item2 the mapping result of the parent task. Both are
            // read with the session's current project, not with a project passed in the request.
            var result = await
                _taskRepository.GetMappedDocuments(taskId, _authInfoStorage.CurrentRequestSessionId, _authInfoStorage.CurrentProject.Id)
                    .ConfigureAwait(false);
            return Ok(new
            {
                Status = CheckRulesRequestStatus.Completed,
                Documents = result.Item1,
                MapResult = result.Item2
            });
        }

        /// <summary>
        /// Shared routing step used by Finish, MoveToStage, Rescan and SendToExceptions. By default
        /// it creates a task and checks the rules. The status is returned so the caller can choose
        /// its HTTP result.
        /// </summary>
        private async Task<CheckRulesRequestStatus> moveToStage(SendToStageModel sendToStageModel, bool createTask = true, bool checkRules = true)
        {
            if (sendToStageModel == null)
            {
                throw new ArgumentNullException(nameof(sendToStageModel));
            }

            // The license is released before the move, so it is already free even when the move
            // fails and the caller skips CloseCurrentSession.
            await releaseLicense().ConfigureAwait(false);

            var state = await _taskUpdateAlgo.MoveToStageAsync(_authInfoStorage.CurrentRequestSessionId, sendToStageModel, false,
                createTask, sendToStageModel.Priority, checkRules).ConfigureAwait(false);

            if (state == CheckRulesRequestStatus.Failed)
            {
                // A failed move cancels the task here, so callers only need to map the Failed
                // status to an error response.
                await _taskRepository.CancelTaskAsync(_authInfoStorage.CurrentRequestSessionId, sendToStageModel.TaskId).ConfigureAwait(false);
            }

            return state;
        }

        /// <summary>
        /// The license is released before the session is closed, because the release is keyed by
        /// the session id that the close ends.
        /// </summary>
        private async Task CloseCurrentSession()
        {
            await releaseLicense().ConfigureAwait(false);
            await _sessionRepository.CloseSessionAsync(_authInfoStorage.CurrentRequestSessionId).ConfigureAwait(false);
        }
        /// <summary>
        /// Only InvalidOperationException is caught. Any other error from the license manager still
        /// reaches the caller and stops the session close.
        /// </summary>
        private async Task releaseLicense()
        {
            try
            {
                await _licenseManager.ReleaseCurrentLicenseAsync(_authInfoStorage.CurrentRequestSessionId).ConfigureAwait(false);
            }
            catch (InvalidOperationException)
            {
                // Не нашлась доступная лицензия - не болшая проблема при освобождении
            }
        }

        /// <summary>
        /// Joins each open task to its processing stage, keeps the ones on the requested stages,
        /// and shapes them for the client. A null stage list gives null, and a null task list gives
        /// an empty array.
        /// </summary>
        private async Task<TaskDescription[]> getTasksByStages(int userId, int projectId, int[] stageIds,
            BusinessModels.ServiceModels.Task[] allTasks,
            Queue[] availableQueues)
        {
            const int anyStageId = 0;

            // The -1 argument is passed as it stands.
            var stages =
                await _serverInfoRepository.GetProcessingStagesAsync(projectId, userId, -1).ConfigureAwait(false);
            if (stages == null)
            {
                return null;
            }

            var tasksDescriptions = new List<TaskDescription>();

            if (allTasks != null)
            {
                // Only tasks with Status 1 are kept. A task whose batch type and external stage id
                // match no stage is dropped.
                tasksDescriptions.AddRange(
                    allTasks.Where(task => task != null && task.Status == 1u)
                    // К каждой задаче подключить этап
                        .Select(task =>
                            new
                            {
                                task,
                                stage = stages.FirstOrDefault(
                                    s =>
                                        s.BatchTypeId == task.BatchTypeId && s.ExternalId == task.StageExternalId)
                            })
                        // отобрать только по запрошенным этапам
                        .Where(
                            b =>
                                b.stage != null && (stageIds.Contains(anyStageId) || stageIds.Contains(b.stage.Id)))
                        .Select(b =>
                        {
                            // The queue name is the name of the available queue whose id equals
                            // the stage id, or an empty string if there is none. A stage with id 0
                            // gets the any-queue label. IsPersonal marks tasks assigned to the
                            // requesting user.
                            var taskDescription = new TaskDescription(b.task.Id, b.task.Priority, b.task.CreationTime,
                                b.task.ModificationTime, b.task.CanBeOpened)
                            {
                                StageId = b.stage.Id,
                                BatchName = b.task.BatchName,
                                BatchId = b.task.BatchId,
                                QueueName = b.stage.Id != 0
                                    ? availableQueues?.FirstOrDefault(q => b.stage.Id == q.Id)?.Name ?? string.Empty
                                    : GlobalResources.AnyQueueName,
                                Comment = b.task.Comment,
                                IsPersonal = b.task.UserId == userId,
                                RegParams = b.task.RegistrationProperties.Select(p => new RegistrationParameter
                                {
                                    Name = p.Name,
                                    Value = p.Value
                                }).ToArray()
                            };
                            return taskDescription;
                        }));
            }

            return tasksDescriptions.ToArray();
        }
    }
}
