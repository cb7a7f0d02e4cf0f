/*
 * Serves HTTP endpoints for documents: loading a stored document with its template into a view
 * model, saving edits, starting rule checks and table-row extrapolation, moving, reprioritising or
 * deleting documents, and returning page text regions. Every backend call carries the current
 * request's session id from the auth-info storage, and the document actions also pass its current
 * user id. Edits go through the private SaveDocument pair, which stamps operator info, converts
 * the bound model into a service document and writes it either to the main document or into a
 * given task. Each document action checks the project/role pair, requires task-creation permission
 * on the role and confirms the batch exists before it acts. Extrapolation takes two requests:
 * ExtrapolateRows writes the document into a new subtask and runs it, and FinalizeExtrapolation
 * reads a subtask's document back and saves it as the main document.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme;
using Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Utils;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using ServerTools = Torlatix.WelleLia.WebCommonNew.ServerTools;
using Task = System.Threading.Tasks.Task;
using ProcessingStageType = Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme.ProcessingStageType;
using NLog;
using Newtonsoft.Json;
using DocumentDefinition = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DocumentDefinition;

namespace Torlatix.WelleLia.Verification.Controllers
{
    /// <summary>
    /// Read-only session state means these actions do not write session data, so ASP.NET does not
    /// serialise concurrent requests from one session on an exclusive session lock.
    /// </summary>
    [WelleLiaAuthorize]
    [AllowTestingAccess]
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public sealed class DocumentController : WelleLiaController
    {
        #region Fields

        /// <summary>
        /// One static logger is shared by all requests; every catch block in this controller writes
        /// the exception here before it builds its error response.
        /// </summary>
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly IServerRequestRepository _serverRequestRepository;
        private readonly IDocumentRepository _documentRepository;
        private readonly ITaskUpdateAlgorithms _taskUpdateAlgo;
        private readonly IFileServiceWrapper _fileService;
        /// <summary>
        /// Supplies the current request's session id, which every backend call in this controller
        /// passes, and the current user used for role checks and operator stamping.
        /// </summary>
        private readonly BusinessModels.IVerificationAuthInfoStorage _authInfoStorage;
        private readonly IStateManager _stateManager;
        private readonly IProjectRepository _projectRepository;
        private readonly IBatchRepository _batchRepository;
        /// <summary>
        /// Turns a stored service document plus its template definition into the view model
        /// returned by GetDocument.
        /// </summary>
        private readonly IDocumentBuildDirector _docConstructor;
        /// <summary>
        /// Does the reverse of _docConstructor: converts the posted view model back into a service
        /// document before it is saved.
        /// </summary>
        private readonly IServiceDocumentBuildDirector _serviceDocConstructor;
        private readonly ITaskRepository _taskRepository;
        private readonly IRegionFactory _regionFactory;
        private readonly ISessionRepository _sessionRepository;

        #endregion

        #region Constructors

        /// <summary>
        /// All collaborators arrive through the constructor and are stored without null checks, so
        /// a missing registration only shows up when an action uses it.
        /// </summary>
        public DocumentController(IFileServiceWrapper fileService,
            ITaskRepository taskRepository,
            IServerRequestRepository serverRequestRepository,
            IDocumentRepository documentRepository,
            ITaskUpdateAlgorithms taskUpdateAlgo,
            BusinessModels.IVerificationAuthInfoStorage authInfoStorage,
            IStateManager stateManager,
            IProjectRepository projectRepository,
            IBatchRepository batchRepository,
            IDocumentBuildDirector docConstructor,
            IServiceDocumentBuildDirector serviceDocConstructor,
            IRegionFactory regionFactory,
            ISessionRepository sessionRepository)
        {
            _serverRequestRepository = serverRequestRepository;
            _documentRepository = documentRepository;
            _taskRepository = taskRepository;
            _taskUpdateAlgo = taskUpdateAlgo;
            _fileService = fileService;
            _authInfoStorage = authInfoStorage;
            _stateManager = stateManager;
            _projectRepository = projectRepository;
            _batchRepository = batchRepository;
            _docConstructor = docConstructor;
            _serviceDocConstructor = serviceDocConstructor;
            _regionFactory = regionFactory;
            _sessionRepository = sessionRepository;
        }

        #endregion

        #region Document

        #region Document Properties

        /// <summary>
        /// Возвращает документ
        /// </summary>
        /// <param name="projectId">ID проекта</param>
        /// <param name="roleId">ID роли</param>
        /// <param name="taskId">ID задачи</param>
        /// <param name="batchId">ID пакета</param>
        /// <param name="documentId">ID документа</param>
        /// <param name="getAsTaskAttachment">получить документ как приложение к задаче</param>
        /// <returns></returns>
        [HttpGet]
        [ServerTools.HandleJsonWebApiError]
        public async Task<ActionResult> GetDocument(int projectId, int roleId, int taskId, int batchId, int documentId, bool getAsTaskAttachment = false)
        {
            BusinessModels.DocumentDataScheme.Document service;
            // With getAsTaskAttachment the document is read from the task's own copy and
            // documentId is ignored; otherwise it is read from the batch by documentId and taskId
            // is ignored.
            if (getAsTaskAttachment)
            {
                service = await _fileService.LoadDocumentFromTaskAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchId, taskId).ConfigureAwait(false);
            }
            else
            {
                service = await _fileService.LoadDocumentAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchId, documentId).ConfigureAwait(false);            
            }
            // A template id below 1 is treated the same as a missing document, because the next
            // step needs a real template to load.
            if (service == null || service.TemplateId < 1)
            {
                return NotFound();
            }
            // The template is loaded at the exact version the document records, so a document
            // built against an older template is rendered with that older definition.
            var docDef = await _fileService.LoadTemplateAsync(_authInfoStorage.CurrentRequestSessionId, projectId, service.TemplateId, service.TemplateVersion).ConfigureAwait(false);
            if (docDef == null)
            {
                return NotFound();
            }
            try
            {
                // Building the view model can fail in three ways that map to different responses:
                // failed check rules, field restriction violations (409) and anything else (500
                // with the exception message).
                var result = _docConstructor.Construct(service, docDef);
                return Ok(result);                
            }
            catch (CheckRulesFailedException)
            {
                // On failed check rules the task is cancelled and the session closed; errors from
                // either call are only logged so the client still receives the CheckRulesFailed
                // message.
                try
                {
                    //lets try cancelling task anyway
                    await _taskRepository.CancelTaskAsync(_authInfoStorage.CurrentRequestSessionId, taskId).ConfigureAwait(false);
                    // Runs only if the cancel succeeded, since an exception from CancelTaskAsync
                    // skips straight to the catch below.
                    await _sessionRepository.CloseSessionAsync(_authInfoStorage.CurrentRequestSessionId).ConfigureAwait(false);
                }
                catch (System.Exception x)
                {
                    Logger.Error(x);
                }
                return BadRequest(GlobalResources.CheckRulesFailed);
            }
            catch (FieldRestrictionsException x)
            {
                Logger.Error(x);
                // Returns 409 Conflict with a fixed message rather than the exception text.
                return new JsonStatusResult(ErrorMessages.FieldRestrictionsError, System.Net.HttpStatusCode.Conflict);
            }
            catch (System.Exception x)
            {
                Logger.Error(x);
                return InternalServerError(x.Message);
            }
        }

        #endregion //Document Properties

        #region Save Document

        /// <summary>
        /// Сохранение документа в текущую задачу
        /// </summary>
        /// <param name="document">документ</param>
        /// <param name="taskId">ID задачи</param>
        /// <param name="projectId">ID проекта</param>
        /// <param name="batchId">ID пакета</param>
        /// <param name="roleId">ID роли</param>
        [HttpPost]
        [ServerTools.HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> Save([ModelBinder(typeof(DocumentModelBinder))] Models.Document.Document document, int taskId, int projectId, int batchId, int roleId)
        {
            // Any failure, including the ArgumentNullException that SaveDocument throws for a null
            // document, is logged and returned as 400 with the exception message.
            try
            {
                // No taskIdToSaveTo is passed, so the document is written to the main document
                // storage, not into a task.
                await this.SaveDocument(document, taskId, projectId, batchId, roleId).ConfigureAwait(false);
                return Ok();
            }
            catch (System.Exception x)
            {
                Logger.Error(x);
                return BadRequest(x.Message);
            }
        }

        /// <summary>
        /// Сохранение документа для валидации в отдельную задачу
        /// </summary>
        /// <param name="document">документ</param>
        /// <param name="taskId">ID задачи</param>
        /// <param name="projectId">ID проекта</param>
        /// <param name="batchId">ID пакета</param>
        /// <param name="roleId">ID роли</param>
        [HttpPost]
        [ServerTools.HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> CheckRules([ModelBinder(typeof(DocumentModelBinder))] Models.Document.Document document, int taskId, int projectId, int batchId, int roleId)
        {
            // Checked here so a null document gives a plain 400 with the parameter name instead of
            // going through the try block.
            if (document == null)
            {
                return BadRequest("document");
            }
            
            try
            {
                // The current edits are saved first so the refresh task created below works on
                // what the user sees, not on an older stored copy.
                await this.SaveDocument(document, taskId, projectId, batchId, roleId).ConfigureAwait(false);
                // The operation names just this document and lists each of its pages, each wrapped
                // in a PageOperation built with true; a document with no pages yields an empty
                // page array.
                var batchOperation = new BatchOperation
                {
                    Document = new[] { new DocumentOperation
                    {
                        Id = document.Id,
                        Page = document.Pages.Select(p => new PageOperation(true)
                        {
                            Id = p.Id
                        }).ToArray()
                    }}
                };
                // The id of the created refresh task is returned to the client as the result of
                // the rule check request.
                var checkRulesTaskId = await _fileService.CreateRefreshTaskAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchId, batchOperation, null).ConfigureAwait(false);
                return Ok(checkRulesTaskId);
            }
            catch (System.Exception x)
            {
                Logger.Error(x);
                return BadRequest(x.Message);
            }
        }
        
        /// <summary>
        /// Проверяет состояние подзадачи (создана или нет)
        /// </summary>
        /// <param name="subtaskId">идентификатор подзадачи</param>
        [HttpGet]
        [ServerTools.HandleJsonWebApiError]
        public async Task<ActionResult> GetSubtaskResult(int subtaskId)
        {
            // Ids of zero or below are rejected before any repository call.
            if (subtaskId <= 0)
            {
                throw new System.ArgumentException("subtaskId");
            }
            var task = await _taskRepository.GetTaskPropertiesAsync(subtaskId).ConfigureAwait(false);
            // Status is inferred from existence: if the task can still be read with the same id it
            // is Pending; a null result or a different id counts as Completed.
            if (task != null && task.Id == subtaskId)
            {
                return Ok(CheckRulesRequestStatus.Pending);
            }
            return Ok(CheckRulesRequestStatus.Completed);
        }

        /// <summary>
        /// Отмена подзадачи
        /// </summary>
        /// <param name="subtaskId">идентификатор подзадачи</param>
        [HttpPost]
        [ServerTools.HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> CancelSubtaskResult(int subtaskId)
        {
            // Same guard as GetSubtaskResult: ids of zero or below are rejected before any
            // repository call.
            if (subtaskId <= 0)
            {
                throw new System.ArgumentException("subtaskId");
            }
            await _taskRepository.CancelSubTaskAsync(_authInfoStorage.CurrentRequestSessionId, subtaskId).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// Заполнение строк таблицы документа
        /// </summary>
        /// <param name="document">документ</param>
        /// <param name="taskId">ID задачи</param>
        /// <param name="projectId">ID проекта</param>
        /// <param name="batchId">ID пакета</param>
        /// <param name="rowIndex">ID строки для начала дозаполнения</param>
        /// <param name="useExistingRows">использовать сделанные ранее заполнения строк</param>
        /// <param name="roleId">ID роли</param>
        /// <param name="fieldPath">ссылка на таблицу, полученная в коде скрипта</param>
        [HttpPost]
        [ServerTools.HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> ExtrapolateRows([ModelBinder(typeof(DocumentModelBinder))] Models.Document.Document document, int taskId, int projectId, int batchId, int rowIndex, bool useExistingRows, int roleId, string fieldPath)
        {
            // Unlike CheckRules this throws instead of returning 400, leaving the error response
            // to the HandleJsonWebApiError filter.
            if (document == null)
            {
                throw new System.ArgumentNullException("document");
            }
            // rowIndex becomes the last etalon line index, and fieldPath is passed through
            // unchanged as the reference to the table node.
            var extrapolateRequest = new LineItemsExtrapolationRequest
            {
                DocumentId = document.Id,
                UseExistingRows = useExistingRows,
                LastEtalonLineIndex = rowIndex,
                LineItemsGroupNodeRef = fieldPath
            };
            // The subtask covers only this document in the given batch; StageExternalId and
            // Priority are fixed values set here, not taken from the request.
            var createSubtask = new SubtaskInfo
            {
                BatchId = batchId,
                SessionId = _authInfoStorage.CurrentRequestSessionId,
                DocIds = new[] { document.Id },
                StageExternalId = 950,
                Priority = 3

            };
            // The subtask is created before anything is saved, because the document is then
            // written into that subtask rather than into the main document.
            var subtaskId = await _serverRequestRepository.CreateSubtaskAsync(createSubtask).ConfigureAwait(false);
            // An id below 1 means no subtask was created; nothing has been saved or changed at
            // this point.
            if (subtaskId < 1)
            {
                return BadRequest("CreateSubtask failed");
            }
            // Passing subtaskId as taskIdToSaveTo writes the edited document into the new subtask,
            // so extrapolation runs on the current edits while the main document stays unchanged.
            await this.SaveDocument(document, taskId, projectId, batchId, roleId, subtaskId).ConfigureAwait(false);
            await _fileService.ExtrapolateLineItemsAsync(_authInfoStorage.CurrentRequestSessionId,
                    projectId, batchId, subtaskId, extrapolateRequest).ConfigureAwait(false);
            // The id returned by processing replaces the created id and is what the client
            // receives.
            subtaskId = await _serverRequestRepository.ProcessSubtaskAsync(_authInfoStorage.CurrentRequestSessionId,
                    subtaskId).ConfigureAwait(false);
            return Ok(subtaskId);
        }

        /// <summary>
        /// Завершить дополнение таблицы
        /// </summary>
        /// <param name="subTaskId">идентификатор подзадачи</param>
        /// <param name="projectId">ID проекта</param>
        /// <param name="batchId">ID пакета</param>
        [HttpPost]
        [ServerTools.HandleJsonWebApiError]
        [ValidateAntiForgeryToken]
        public async Task<ActionResult> FinalizeExtrapolation(int subTaskId, int projectId, int batchId)
        {
            // Reads the document produced in the subtask and saves it as the main document; a null
            // load makes SaveDocument throw ArgumentNullException.
            var document = await _fileService.LoadDocumentFromTaskAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchId, subTaskId).ConfigureAwait(false);
            // Uses the service-document overload with no task id, so the result goes to main
            // document storage with no operator info stamped.
            await this.SaveDocument(document, projectId, batchId).ConfigureAwait(false);
            return Ok(CheckRulesRequestStatus.Completed);
        }

        #endregion //Save Document

        #region Document Actions

        /// <summary>
        /// Отправляет документы на указанный этап
        /// </summary>
        /// <param name="projectId">ID проекта</param>
        /// <param name="roleId">ID роли</param>
        /// <param name="batchId">ID пакета, где соержаться документы</param>
        /// <param name="documentIds">массив ID документов</param>
        /// <param name="userId">ID пользователя</param>
        /// <param name="stageId">ID этапа</param>
        /// <param name="priority">приоритет задачи</param>
        /// <param name="comment">комментарий</param>
        /// <param name="createTask">создавать задачу</param>
        [HttpPost]
        [ServerTools.JsonHandleError]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> SendToStage(int projectId, int roleId, int batchId, int[] documentIds, int userId, int stageId, TaskPriority priority, string comment, bool createTask)
        {
            // A null array is rejected, but an empty array passes every check below and is handed
            // on as is.
            if (documentIds == null)
            {
                throw new System.ArgumentNullException("documentIds");
            }

            // The project/role pair is validated for the current user before the role list is
            // read, so First below should find the role; if it does not, First throws
            // InvalidOperationException.
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
            {
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }
            var roles = await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == roleId);
            // Sending documents needs the task-creation permission, whether or not a task is
            // actually created.
            if (!role.HasAnyPermission(RolePermissions.TaskCreation))
            {
                throw new System.InvalidOperationException(GlobalResources.SendingNowAllowed);
            }
            // Throws ArgumentException when the batch is missing or the returned batch has a
            // different id.
            await checkBatchIdAsync(batchId).ConfigureAwait(false);
            // With createTask a task is created for the target stage; otherwise the documents are
            // moved straight to stageId with no task, and userId, priority and comment are unused.
            if (createTask)
            {
                var taskId = await _taskUpdateAlgo.SendToStageAsync(_authInfoStorage.CurrentRequestSessionId, projectId,
                        batchId, stageId, userId, priority, comment, documentIds, role, _authInfoStorage.User.Id)
                    .ConfigureAwait(false);
                // A zero task id is reported as a locked task and becomes an
                // InvalidOperationException.
                if (taskId == 0)
                {
                    throw new System.InvalidOperationException(GlobalResources.TaskIsLocked);
                }
            }
            else
            {
                // Direct move: only the session, batch, document ids and stage id are passed.
                await _documentRepository.SendDocumentsToStageAsync(_authInfoStorage.CurrentRequestSessionId, batchId, documentIds, stageId).ConfigureAwait(false);                
            }
            return JsonTools.GetResult(true);
        }

        /// <summary>
        /// Отправляет документы в Exceptions
        /// </summary>
        /// <param name="projectId">ID проекта</param>
        /// <param name="roleId">ID роли</param>
        /// <param name="batchId">ID пакета, где соержаться документы</param>
        /// <param name="documentIds">массив ID документов</param>
        /// <param name="comment">комментарий</param>
        /// <param name="createTask">создавать задачу</param>
        [HttpPost]
        [ServerTools.JsonHandleError]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> SendToExceptions(int projectId, int roleId, int batchId, int[] documentIds, string comment, bool createTask)
        {
            // Same checks as SendToStage, except that the batch is fetched inline because the
            // no-task branch needs the batch object itself.
            if (documentIds == null)
            {
                throw new System.ArgumentNullException("documentIds");
            }

            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
            {
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }
            var roles = await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == roleId);
            if (!role.HasAnyPermission(RolePermissions.TaskCreation))
            {
                throw new System.InvalidOperationException(GlobalResources.SendingNowAllowed);
            }
            // A missing batch or one whose id does not match fails with the same message
            // checkBatchIdAsync uses.
            var batch = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);
            if (batch == null || batch.Id != batchId)
            {
                throw new ArgumentException(string.Format(GlobalResources.CannotFindBatchWithId, batchId));
            }
            // With createTask the exceptions task is created by the algorithm; otherwise the
            // Exceptions stage id is looked up for this batch and the documents are moved to it
            // directly.
            if (createTask)
            {
                var taskId = await _taskUpdateAlgo.SendToExceptionsAsync(_authInfoStorage.CurrentRequestSessionId, projectId,
                        _authInfoStorage.User.Id, batchId, documentIds, comment, role)
                    .ConfigureAwait(false);
                // A zero task id is reported as a locked task.
                if (taskId == 0)
                {
                    throw new System.InvalidOperationException(GlobalResources.TaskIsLocked);
                }
            }
            else
            {
                // The batch fetched above is passed here so the stage id is resolved for that
                // batch's Exceptions stage.
                var stageId = await _taskUpdateAlgo.GetStageIdAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batch, ProcessingStageType.Exceptions).ConfigureAwait(false);
                await _documentRepository.SendDocumentsToStageAsync(_authInfoStorage.CurrentRequestSessionId, batchId, documentIds, stageId).ConfigureAwait(false);
            }
            return JsonTools.GetResult(true);
        }

        /// <summary>
        /// Задает приоритет документа
        /// </summary>
        /// <param name="projectId">ID проекта</param>
        /// <param name="roleId">ID роли</param>
        /// <param name="batchId">ID пакета, где соержаться документы</param>
        /// <param name="documentIds">массив ID документов</param>
        /// <param name="priorityId">целое число задающее приоритет</param>
        [HttpPost]
        [ServerTools.JsonHandleError]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> SetPriority(int projectId, int roleId, int batchId, int[] documentIds, int priorityId)
        {
            if (documentIds == null)
            {
                throw new System.ArgumentNullException("documentIds");
            }

            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
            {
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }
            // The allowed range is symmetric: any value from minus Express to Express, inclusive,
            // passes, so -Express and Express are accepted and Express + 1 is rejected.
            if (Math.Abs(priorityId) > (int)TaskPriorityPoints.Express)
            {
                throw new ArgumentException(GlobalResources.WrongPriority);
            }

            // Here the priority range and the batch are checked before the role lookup, so a bad
            // priority or batch fails even if the role lacks permission.
            await checkBatchIdAsync(batchId).ConfigureAwait(false);

            var addedRoles = await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = addedRoles.First(r => r.Id == roleId);
            // Changing priority needs the same task-creation permission as sending documents.
            if (!role.HasAnyPermission(RolePermissions.TaskCreation))
            {
                throw new System.InvalidOperationException(GlobalResources.SendingNowAllowed);
            }
            // The role object itself is passed, not just its id, along with the new priority.
            await _documentRepository.SetDocumentsPriorityAsync(_authInfoStorage.CurrentRequestSessionId, projectId, role, batchId, documentIds, priorityId).ConfigureAwait(false);
            return JsonTools.GetResult(true);
        }

        /// <summary>
        /// Удаляет документы
        /// </summary>
        /// <param name="projectId">ID проекта</param>
        /// <param name="roleId">ID роли</param>
        /// <param name="batchId">ID пакета, где соержаться документы</param>
        /// <param name="documentIds">массив ID документов</param>
        [HttpPost]
        [ServerTools.JsonHandleError]
        [ValidateAntiForgeryToken]
        public async Task<JsonResult> DeleteDocuments(int projectId, int roleId, int batchId, int[] documentIds)
        {
            if (documentIds == null)
            {
                throw new System.ArgumentNullException("documentIds");
            }

            // Deleting follows the same order as SendToStage: project/role pair, role permission,
            // then batch existence.
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
            {
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            }
            var addedRoles = await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = addedRoles.First(r => r.Id == roleId);
            if (!role.HasAnyPermission(RolePermissions.TaskCreation))
            {
                throw new System.InvalidOperationException(GlobalResources.SendingNowAllowed);
            }

            await checkBatchIdAsync(batchId).ConfigureAwait(false);

            // The document ids are passed unchanged; only a null array was rejected, so an empty
            // array reaches the repository.
            await _documentRepository.DeleteDocumentsAsync(_authInfoStorage.CurrentRequestSessionId, batchId, documentIds).ConfigureAwait(false);
            return JsonTools.GetResult(true);
        }

        #endregion //Document Actions

        #region Helpers

        [HttpGet]
        [ServerTools.HandleJsonWebApiError]
        public async Task<ActionResult> GetDocumentTexts(int projectId, int batchId, int documentId)
        {
            // The document is read through the document repository only to learn its page ids; the
            // texts themselves come from the file service.
            var document = await _documentRepository.GetDocumentAsync(_authInfoStorage.CurrentRequestSessionId, batchId, documentId).ConfigureAwait(false);
            // A missing document or missing page list returns an empty 200 response rather than an
            // error.
            if (document == null || document.Pages == null)
            {
                return Ok();
            }
            // One text load is started per page, and all of them are awaited together below, so
            // the pages load concurrently.
            var textDataTasks = document.Pages.Select(page =>
                _fileService.LoadPageTextAsync(_authInfoStorage.CurrentRequestSessionId,
                    projectId, batchId, documentId, page.Id)
            );
            // Task.WhenAll returns the results in page order; if any load throws, the exception
            // propagates from this await.
            var pageTexts = await Task.WhenAll(textDataTasks).ConfigureAwait(false);
            // Null page texts are skipped; the rest are keyed by PageId, and ToDictionary throws
            // ArgumentException if two results share a PageId.
            var regions = pageTexts?
                .Where(pt => pt != null)
                .ToDictionary(pt => pt.PageId, pt => _regionFactory.Create(pt));
            return Ok(regions);
        }

        #endregion //Helpers

        #endregion //Document

        #region Batch Validation

        /// <summary>
        /// Shared by SendToStage, SetPriority and DeleteDocuments; both a null batch and a batch
        /// with a different id count as not found.
        /// </summary>
        private async Task checkBatchIdAsync(int batchId)
        {
            var batch = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);
            if (batch == null || batch.Id != batchId)
            {
                throw new ArgumentException(string.Format(GlobalResources.CannotFindBatchWithId, batchId));
            }
        }

        #endregion //Batch Validation

        #region Common Helpers

        /// <summary>
        /// Получить роль и сохранить документ
        /// </summary>
        /// <returns></returns>
        private async Task SaveDocument(Models.Document.Document document, int taskId, int projectId, int batchId, int roleId, int? taskIdToSaveTo = null)
        {
            // Null check comes before the role lookup, so a null document never reaches the state
            // manager.
            if (document == null)
            {
                throw new System.ArgumentNullException("document");
            }
            // The role is resolved against the given task for the current user; a null role is
            // allowed and is recorded as role id -1.
            var role = await _stateManager.GetRoleAndCheckTask(projectId, taskId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false);
            // Every document saved through this overload is marked as changed and stamped with who
            // saved it, when (local server time), in which session and for which task.
            document.HasChanges = true;
            document.OperatorInfo = new Models.Document.OperatorInfo
            {
                DateTime = System.DateTime.Now,
                UserId = _authInfoStorage.User.Id,
                UserName = _authInfoStorage.User.FullName,
                RoleId = role?.Type ?? -1,
                SessionId = _authInfoStorage.CurrentRequestSessionId,
                TaskId = taskId
            };
            // The stamped view model is converted into a service document, and the second overload
            // decides where it is written.
            var serviceDocument = _serviceDocConstructor.Construct(document);
            // taskIdToSaveTo is passed through unchanged, so only ExtrapolateRows, which supplies
            // a subtask id, writes into a task; all other callers write to the main document.
            await this.SaveDocument(serviceDocument, projectId, batchId, taskIdToSaveTo).ConfigureAwait(false);
        }

        /// <summary>
        /// Сохранить документ перевода
        /// </summary>
        /// <returns></returns>
        private async Task SaveDocument(BusinessModels.DocumentDataScheme.Document document, int projectId, int batchId, int? taskIdToSaveTo = null)
        {
            // Repeats the null check because FinalizeExtrapolation calls this overload directly
            // with a document that may not have loaded.
            if (document == null)
            {
                throw new System.ArgumentNullException("document");
            }
            // A task id writes the document into that task's copy; without one the document is
            // saved in place in the batch under its own id, with 0 passed as the extra argument.
            if (taskIdToSaveTo.HasValue)
            {
                await _fileService.SaveDocumentToTaskAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchId,
                    taskIdToSaveTo.Value, document).ConfigureAwait(false);
            }
            else
            {
                await _fileService.SaveDocumentAsync(_authInfoStorage.CurrentRequestSessionId,
                    projectId, batchId, document.Id, 0, document).ConfigureAwait(false);
            }
        }

        #endregion //Common Helpers

    }
}
