/*
 * Wraps application-server and file-service calls for verification tasks: finding tasks in queues,
 * opening, postponing, closing and cancelling them, and building the TaskData a verification
 * station works on. Most public methods pass a lambda to the proxy's RunServiceMethod, which runs
 * it against the service and hands back its result. GetTaskForVerificationAsync picks a task id,
 * builds its data through GetTaskDataAsync and only then opens the task. GetTaskDataAsync fetches
 * properties, documents and the modified flag in parallel, validates them, then loads batch
 * stages, templates and mapped documents in a second parallel round. MapBatchDocuments turns
 * server documents and their stored document files into one item dictionary shared by documents
 * and pages, plus a parent/child order map.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.Models.Task;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;
using Torlatix.WelleLia.Verification.WebServicesAPIv3;
using Newtonsoft.Json;
using NLog;
using Task = System.Threading.Tasks.Task;
using User = Torlatix.WelleLia.Verification.Models.Task.User;
using BatchItem = Torlatix.WelleLia.Verification.BusinessModels.BatchItem;
using BatchItemMapElement = Torlatix.WelleLia.Verification.BusinessModels.BatchItemMapElement;
using DocumentInfo = Torlatix.WelleLia.Verification.BusinessModels.DocumentInfo;
using Role = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.Role;
using RegistrationParameter = Torlatix.WelleLia.Verification.BusinessModels.RegistrationParameter;
using TaskPermissions = Torlatix.WelleLia.Verification.BusinessModels.TaskPermissions;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    /// <summary>
    /// Keeps no mutable state beyond the injected services, so concurrent calls share only those
    /// services and the static logger.
    /// </summary>
    public class TaskRepository : ITaskRepository
    {
        private readonly IApplicationServer _appServerProxy;
        /// <summary>
        /// Loads stored document files, template definitions and page images for the mapping code
        /// below.
        /// </summary>
        private readonly IFileServiceWrapper _fileService;
        /// <summary>
        /// Refreshed at the start of GetTaskForVerificationAsync, before any task is chosen.
        /// </summary>
        private readonly ILicenseManager _licenseManager;
        /// <summary>
        /// Supplies the batch and its stages in the second round of GetTaskDataAsync.
        /// </summary>
        private readonly IBatchRepository _batchRepository;
        /// <summary>
        /// Supplies batch type templates and the user's allowed batch types.
        /// </summary>
        private readonly IBatchTypeRepository _batchTypeRepository;
        /// <summary>
        /// Its Disable switches are read again on each GetTaskPermissions call.
        /// </summary>
        private readonly ICommonConfig _commonConfig;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        /// <summary>
        /// Only the WebCapture value changes behaviour, in GetTaskPermissions.
        /// </summary>
        private readonly StationType _stationType;
        /// <summary>
        /// Builds assembling validation results from a loaded template and a document file; it is
        /// used only by СreateAssemblingErrorsAsync.
        /// </summary>
        private readonly IErrorFactory _errorFactory;
        /// <summary>
        /// Maps an original image file name to a MIME type for pages that carry one.
        /// </summary>
        private readonly IWelleLiaMimeTypeMappingService _welleLiaMimeTypeMappingService;

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public TaskRepository(IApplicationServer appServerProxy,
            IFileServiceWrapper fileService,
            ILicenseManager licenseManager,
            IBatchRepository batchRepository,
            IBatchTypeRepository batchTypeRepository,
            ICommonConfig commonConfig,
            IVerificationAuthInfoStorage authInfoStorage,
            StationType stationType,
            IErrorFactory errorFactory,
            IWelleLiaMimeTypeMappingService welleLiaMimeTypeMappingService)
        {
            _appServerProxy = appServerProxy;
            _fileService = fileService;
            _licenseManager = licenseManager;
            _batchRepository = batchRepository;
            _batchTypeRepository = batchTypeRepository;
            _commonConfig = commonConfig;
            _authInfoStorage = authInfoStorage;
            _stationType = stationType;
            _errorFactory = errorFactory;
            _welleLiaMimeTypeMappingService = welleLiaMimeTypeMappingService;
        }

        /// <summary>
        /// Returns an empty array without a server call when the project or session id is below 1;
        /// the stage id is passed on unchecked, and GetAnyTaskAsync passes 0 for it.
        /// </summary>
        public async Task<BusinessModels.ServiceModels.Task[]> GetPostponedTasksAsync(int sessionId, int projectId, int stageId)
        {
            if (projectId < 1 || sessionId < 1)
            {
                return new BusinessModels.ServiceModels.Task[0];
            }

            return await _appServerProxy.RunServiceMethod((service) =>
                    service.GetPostponedTasksAsync(sessionId, projectId, stageId))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Ids and comment go to the server unchanged, with no local checks.
        /// </summary>
        public async Task PostponeTaskAsync(int sessionId, int taskId, string comment)
        {
            await _appServerProxy.RunServiceMethod((service => service.PostponeTaskAsync(sessionId, taskId, comment)))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Gives null for a task id of 0 or less without calling the server, and also gives null
        /// when the call throws, after logging the message and the full exception; ValidateTaskData
        /// turns that null into TaskNotAllowed.
        /// </summary>
        public async Task<BusinessModels.ServiceModels.Task> GetTaskPropertiesAsync(int taskId)
        {
            try
            {
                Logger.Debug("Get task properties by taskId={0}", taskId);
                return taskId <= 0
                    ? null
                    : await _appServerProxy.RunServiceMethod((service) => service.GetTaskInfoAsync(taskId))
                        .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get task properties by taskId={0}, Message={1}", taskId, ex.Message);
                ApplicationLogger.WriteExceptionToLog(ex);

                return null;
            }
        }


        /// <summary>
        /// Short-circuits to false for ids of 0 or less; any exception is logged and also becomes
        /// false, so a failed check reads as a task that was never changed.
        /// </summary>
        public async Task<bool> GetIsTaskModifiedAsync(int taskId)
        {
            try
            {
                Logger.Debug("Get task is modified by taskId={0}", taskId);
                return taskId > 0 && await _appServerProxy.RunServiceMethod((service) => service.GetIsTaskModifiedAsync(taskId))
                           .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get task is modified by taskId={0}, Message={1}", taskId, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Synchronous form of GetTaskPropertiesAsync with the same null results for a bad id or a
        /// thrown exception, but it logs only the message, not the full exception.
        /// </summary>
        [Obsolete("Метод используется в VBA. Ни в новом стейшне, ни в кепче его не используют, но код пока трогать не будем.")]
        public Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.Task GetTaskProperties(int taskId)
        {
            try
            {
                Logger.Debug("Get task properties by taskId={0}", taskId);
                return taskId <= 0
                    ? null
                    : _appServerProxy.RunServiceMethod((service) => service.GetTaskInfo(taskId));
            }
            catch (Exception ex)
            {
                Logger.Error("Failed to get task properties by taskId={0}, Message={1}", taskId, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The target stage goes to the server as the enum's integer value.
        /// </summary>
        public async Task CloseTaskAsync(int sessionId, int taskId, ProcessingStageType sendToStageType)
        {
            await _appServerProxy
                .RunServiceMethod((async (service) =>
                    await service.CloseTaskAsync(sessionId, taskId, (int)sendToStageType).ConfigureAwait(false)))
                .ConfigureAwait(false);
        }

        public async Task CancelTaskAsync(int sessionId, int taskId)
        {
            await _appServerProxy.RunServiceMethod(async service =>
                    await service.CancelTaskAsync(sessionId, taskId).ConfigureAwait(false))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike CancelTaskAsync, this calls the server's checked cancellation and returns its
        /// boolean answer.
        /// </summary>
        public async Task<bool> CancelSubTaskAsync(int sessionId, int taskId)
        {
            return await _appServerProxy.RunServiceMethod(async service =>
                    await service.CancelTaskWithCheckAsync(sessionId, taskId).ConfigureAwait(false))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Yields null rather than throwing, both for a task id of 0 or less and for any server
        /// failure (logged first). GetTaskDocumentsInfoAsync turns that null into an empty
        /// dictionary, while ValidateTaskData raises EmptyTask for it.
        /// </summary>
        public async Task<BusinessModels.ServiceModels.Document[]> GetDocumentsAsync(int taskId)
        {
            if (taskId <= 0)
            {
                return null;
            }

            try
            {
                return await _appServerProxy.RunServiceMethod(async (service) =>
                        await service.GetTaskDocumentsAsync(taskId).ConfigureAwait(false))
                    .ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ApplicationLogger.WriteExceptionToLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Chains GetDocumentsAsync and MapBatchDocuments without ignoreOrder, so documents are
        /// ordered by the root entry's ChildrenOrder when the server sends one.
        /// </summary>
        public async Task<(Dictionary<int, BatchItem>, Dictionary<int, BatchItemMapElement>)> GetMappedDocuments(int taskId, int sessionId, int projectId)
        {
            var documents = await GetDocumentsAsync(taskId).ConfigureAwait(false);
            var (documentInfoContainer, batchItemsMapContainer) = await MapBatchDocuments(sessionId, projectId, documents).ConfigureAwait(false);
            return (documentInfoContainer, batchItemsMapContainer);
        }

        /// <summary>
        /// Same guard as GetPostponedTasksAsync; the trailing false is fixed for every call.
        /// </summary>
        public async Task<BusinessModels.ServiceModels.Task[]> GetAvailableTasksAsync(int sessionId, int projectId, int stageType)
        {
            if (projectId < 1 || sessionId < 1)
            {
                return new BusinessModels.ServiceModels.Task[0];
            }

            return await _appServerProxy.RunServiceMethod(async (service) =>
                    await service.GetAvailableTasksAsync(sessionId, projectId, stageType, false).ConfigureAwait(false))
                .ConfigureAwait(false);
        }

        public async Task<BusinessModels.ServiceModels.Task[]> GetAvailableTasksByStageIdAsync(int sessionId,
            int projectId,
            int[] processingStages,
            bool onlyPrivateBatches,
            BusinessModels.ServiceModels.RegistrationProperty[] registrationProperties
        )
        {
            // A null property array stays null; otherwise each property is converted to its
            // web-service form.
            var requestRegistrationProperties = registrationProperties?.Select((rp) =>
                WebServiceApiConverter.ToWebServiceItem(rp)).ToArray();

            // A null answer from the server is replaced by an empty array, so callers never
            // receive null here.
            return await _appServerProxy
                       .RunServiceMethod(async (service) =>
                               await service.GetAvailableTasksByStageIdAsync(sessionId, projectId, processingStages,
                                   onlyPrivateBatches, requestRegistrationProperties).ConfigureAwait(false))
                       .ConfigureAwait(false)
                   ?? Array.Empty<BusinessModels.ServiceModels.Task>();
        }

        /// <summary>
        /// Открывает задачу
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public async Task<bool> OpenTaskAsync(int sessionId, int taskId)
        {
            // The server reports the session's current task id; the checks below treat 0 as no
            // task being open.
            var currentTaskId = await _appServerProxy.RunServiceMethod(async (service) =>
                    await service.GetCurrentTaskAsync(sessionId).ConfigureAwait(false))
                .ConfigureAwait(false);

            //Если WelleLia Server возвращает текущую задачу в открываемой задаче, то возвращаем её как в старом верификаторе.
            if (currentTaskId == taskId)
            {
                return true;
            }

            //Если у нас уже открыта задача, то необходимо отменить ее, потому что
            //ее нельзя заменить открываемой новой задачей.
            if (currentTaskId != 0)
            {
                await _appServerProxy.RunServiceMethod(async service =>
                    await service.CancelTaskAsync(sessionId, currentTaskId).ConfigureAwait(false))
                    .ConfigureAwait(false);
            }

            // A false result means the task could not be opened: GetTaskForVerificationAsync turns
            // it into TaskNotAllowed, and GetAnyTaskAsync moves on to the next postponed task.
            return await _appServerProxy
                .RunServiceMethod(async (service) =>
                    await service.OpenTaskAsync(sessionId, taskId).ConfigureAwait(false))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Получение id следующей задачи в очереди по списку идентификаторов стадий и настроек retrieveColumnValues.
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="stageIds"></param>
        /// <returns></returns>
        public async Task<int> GetTaskByStageIdAsync(int sessionId, int projectId, int[] stageIds)
        {
            // The two flags are fixed to true and false; GetTaskForVerificationAsync treats a
            // result of 0 or less as no task found.
            return await _appServerProxy
                .RunServiceMethod(async (service) =>
                    await service.GetTaskByStageIdAsync(sessionId, projectId, stageIds, true, false).ConfigureAwait(false))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Квинтэссенция методов GetTask... Может получить вообще любую задачу по очереди из верификации - отложенную или очередную
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="fromPostponed">null - любую, true - отложенную, false - очередную</param>
        /// <returns></returns>
        public async Task<int> GetAnyTaskAsync(int sessionId, int projectId, bool? fromPostponed)
        {
            // Null and false both read from the regular queue with stage 0; only true goes through
            // the postponed list.
            if (fromPostponed == null || !fromPostponed.Value)
            {
                return await _appServerProxy
                    .RunServiceMethod(async (service) =>
                        await service.GetTaskAsync(sessionId, projectId, 0, true, false)
                            .ConfigureAwait(false))
                    .ConfigureAwait(false);
            }

            
            // Postponed tasks are tried in server order and the first that opens wins. Each
            // OpenTaskAsync call cancels the session's current task first, so after the first
            // attempt the previously open task is no longer current.
            var tasks = await GetPostponedTasksAsync(sessionId, projectId, 0).ConfigureAwait(false);
            if (tasks == null || tasks.Length == 0)
            {
                return 0;
            }

            foreach (var task in tasks)
            {
                if (await OpenTaskAsync(sessionId, task.Id).ConfigureAwait(false))
                {
                    return task.Id;
                }
            }

            // 0 means no postponed task could be opened; GetTaskForVerificationAsync reports it as
            // NoTasksInQueue.
            return 0;
        }

        /// <summary>
        /// All arguments are forwarded unchanged, and the id the server assigns to the new task is
        /// returned.
        /// </summary>
        public async Task<int> CreateTaskAsync(int sessionId, int batchId, int stageId, int priority, string comment, int userId, int[] docIds, bool setAsCurrentTask)
        {
            return await _appServerProxy.RunServiceMethod(async service => await service.CreateTaskAsync(sessionId, batchId, stageId, priority, comment, userId, docIds, setAsCurrentTask).ConfigureAwait(false)).ConfigureAwait(false);
        }

        /// <summary>
        /// False both when the properties lookup yields null (bad id or failed call) and when the
        /// task reports that it cannot be opened.
        /// </summary>
        public async Task<bool> TaskCanBeOpenedAsync(int taskId) => ((await GetTaskPropertiesAsync(taskId)) is BusinessModels.ServiceModels.Task task && task.CanBeOpened);

        /// <summary>
        /// Order of work: refresh the license, choose a task id, build its TaskData, then open it.
        /// Because data is built before opening, a validation failure in GetTaskDataAsync throws
        /// before the server is asked to open the task.
        /// </summary>
        public async Task<TaskData> GetTaskForVerificationAsync(int sessionId, int userId, string userName, int projectId, Role role, int[] stageIds, int? taskId, bool? fromPostponed)
        {
            Logger.Debug("Update current license");
            // If the refresh throws, the exception propagates before any task is looked up.
            await _licenseManager.UpdateCurrentLicenseAsync(sessionId, true).ConfigureAwait(false);

            TaskData taskInfo = null;

            if (taskId == null)
            {
                // Stage filtering applies only to a non-empty list that is not exactly [0]. For
                // example, [] and [0] fall through to GetAnyTaskAsync, while [5] and [0, 5] use
                // the stage queue.
                if (stageIds != null && stageIds.Length != 0 && (stageIds.Length != 1 || stageIds[0] != 0))
                {
                    Logger.Debug("Get task data by stageIds={0}", string.Join(", ", stageIds));
                    // Up to 10 attempts: each asks the stage queue for a task and builds its data,
                    // stopping at the first task that has at least one batch item. If every
                    // attempt builds data with no items, the last data built is kept. A
                    // TaskGetException from validation is not caught and leaves the loop at once.
                    for (var i = 0; i < 10; ++i)
                    {
                        taskId = await GetTaskByStageIdAsync(sessionId, projectId, stageIds).ConfigureAwait(false);
                        if (taskId > 0)
                        {
                            // checkDocumentsLength keeps its false default here, so an empty
                            // document array passes validation and the BatchItems count above
                            // decides whether to try again.
                            taskInfo = await GetTaskDataAsync(taskId.Value, projectId, userId, userName, sessionId, role).ConfigureAwait(false);
                            if (taskInfo?.BatchItems != null && taskInfo.BatchItems.Count > 0)
                            {
                                break;
                            }
                        }
                    }

                    if (taskInfo == null) //уже не ожидалось получить getTask == 0
                    {
                        // Reached only when every attempt returned a task id of 0 or less, so
                        // nothing was built.
                        throw new TaskGetException(TaskGetErrors.NoTasksInQueue, projectId, role?.Id ?? -1, -1);
                    }
                }
                else
                {
                    Logger.Debug("Get any task data by sessionId={0} and projectId={1}", sessionId, projectId);
                    taskId = await GetAnyTaskAsync(sessionId, projectId, fromPostponed).ConfigureAwait(false);
                }
            }

            // Also reached with data already built, when an earlier attempt built data with no
            // items and the last attempt returned 0; an explicit taskId of 0 ends here too.
            if (taskId == 0)
            {
                throw new TaskGetException(TaskGetErrors.NoTasksInQueue, projectId, role?.Id ?? -1, -1);
            }

            Logger.Debug("Get task data by taskId={0}", taskId);
            // Tasks chosen by explicit id or by GetAnyTaskAsync are built here with
            // checkDocumentsLength true, so an empty document array raises EmptyTask; the
            // stage-loop path has already built its data.
            if (taskInfo == null)
            {
                taskInfo = await GetTaskDataAsync(taskId.Value, projectId, userId, userName, sessionId, role, true).ConfigureAwait(false);
            }

            // For a task already opened through GetAnyTaskAsync's postponed path, this returns
            // true at once, because the server then reports it as the current task.
            if (!await OpenTaskAsync(sessionId, taskId.Value).ConfigureAwait(false))
            {
                throw new TaskGetException(TaskGetErrors.TaskNotAllowed, projectId, role?.Id ?? -1, taskId.Value);
            }

            return taskInfo;
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure throws a TaskGetException with the
        /// matching error. For example, properties whose id differs from taskId give TaskNotAllowed
        /// before the readiness flags are read. A null document array always fails; an empty one
        /// fails only when checkDocumentsLength is true.
        /// </summary>
        public void ValidateTaskData(int projectId, int roleId, int taskId, BusinessModels.ServiceModels.Task taskInfo, BusinessModels.ServiceModels.Document[] documents, bool checkDocumentsLength = true)
        {
            //currentTaskInfo == null означает, что заявленная задача недоступна, т.к. другой оператор открыл ее.
            if (taskInfo == null || taskInfo.Id != taskId)
            {
                throw new TaskGetException(TaskGetErrors.TaskNotAllowed, projectId, roleId, taskInfo?.Id ?? -1);
            }

            if (!taskInfo.CanBeOpenedForVerification)
            {
                throw new TaskGetException(TaskGetErrors.CantBeOpenedOnVerification, projectId, roleId, taskInfo.Id);
            }

            if (!taskInfo.WasPreprocessedForWeb)
            {
                throw new TaskGetException(TaskGetErrors.WasntPreprocessedForWeb, projectId, roleId, taskInfo.Id);
            }

            if (documents == null || (checkDocumentsLength && documents.Length == 0))
            {
                throw new TaskGetException(TaskGetErrors.EmptyTask, projectId, roleId, taskInfo.Id);
            }

            // Any document with a positive id and a ParentId other than 0 rejects the whole task.
            // Entries with id 0 or less are exempt; PrepareDocsArray reads the ordering from the
            // id-0 entry.
            if (documents.Any((doc) => doc.Id > 0 && doc.ParentId != 0))
            {
                throw new TaskGetException(TaskGetErrors.ContainstDocumentSet, projectId, roleId, taskInfo.Id);
            }
        }

        /// <summary>
        /// Runs two parallel rounds. The second needs the batch id and batch type id from the
        /// validated properties, so it cannot start until validation passes.
        /// </summary>
        public async Task<TaskData> GetTaskDataAsync(int taskId, int projectId, int userId, string userName, int sessionId, Role role, bool checkDocumentsLength = false)
        {
            Logger.Debug("Start get task data with params: taskId={0}, projectId={1}, sessionId={2}, role={3}, checkDocumentsLength={4}", taskId, projectId, sessionId, role, checkDocumentsLength);
            Logger.Debug("Start documents fetching for taskId={0}", taskId);
            // All three lookups start before any await, so they run at the same time. Each one
            // turns its own errors into null or false, so WhenAll does not throw for them and
            // ValidateTaskData reports the problem instead.
            var taskInfoTask = GetTaskPropertiesAsync(taskId);
            var documentsTask = GetDocumentsAsync(taskId);
            var isTaskModifiedTask = GetIsTaskModifiedAsync(taskId);

            await Task.WhenAll(taskInfoTask, documentsTask, isTaskModifiedTask).ConfigureAwait(false);

            var taskInfo = taskInfoTask.Result;
            var documents = documentsTask.Result;
            var isTaskModified = isTaskModifiedTask.Result;

            // A role id of -1 stands in the exception for a null role.
            ValidateTaskData(projectId, role?.Id ?? -1, taskId, taskInfo, documents, checkDocumentsLength);

            // Stage loading needs the loaded batch, so it is chained after GetBatchAsync. Unwrap
            // flattens the nested task, so the WhenAll below waits for the stage load itself and
            // not just for the continuation that starts it.
            var stagesTask = _batchRepository
                .GetBatchAsync(taskInfo.BatchId).ContinueWith(async (task) =>
                {
                    var batch = task.Result;
                    var sectionInfo = await _batchRepository
                        .GetBatchStagesAsync(sessionId, taskInfo.ProjectId, userId, task.Result, role).ConfigureAwait(false);

                    return (batch, sectionInfo);
                }).Unwrap();

            // Templates are fetched for the task's batch type and returned in full as
            // TaskData.Templates.
            var definitions = _batchTypeRepository.GetBatchTypeTemplatesAsync(sessionId, projectId, taskInfo.BatchTypeId);
            // Mapping runs alongside the batch and template loads and uses the ChildrenOrder
            // ordering.
            var documentsDataTask = MapBatchDocuments(sessionId, projectId, documents);

            await Task.WhenAll(stagesTask, documentsDataTask, definitions).ConfigureAwait(false);

            var stages = stagesTask.Result.Item2;
            var batchInfo = stagesTask.Result.Item1;
            var batchItems = documentsDataTask.Result.Item1;
            var batchItemsMap = documentsDataTask.Result.Item2;
            var templates = definitions.Result;

            if (batchItems != null)
            {
                // Builds a map from template id to the highest enabled version. For example,
                // enabled versions 1 and 3 of template 7 give 7 → 3, so a document on version 1 of
                // template 7 is flagged. Disabled versions are ignored, and a template with no
                // enabled version never flags its documents.
                var getNewestTemplateVersion = templates.Where(template => !template.IsDisabled).GroupBy(template => template.Id).ToDictionary(template => template.Key, grouping => grouping.Max(template => template.Version));
                
                //Поиск документов с устаревшей версией шаблона
                foreach (var documentInfo in batchItems.Values.OfType<DocumentInfo>().Where(documentInfo => documentInfo.TemplateId > 0))
                {
                    // Documents with no stored file get template id 0 from
                    // CreateDocumentInfoAsync, so the filter above already skips them.
                    if (getNewestTemplateVersion.TryGetValue(documentInfo.TemplateId, out int newestVersion) &&
                        documentInfo.TemplateVersion < newestVersion)
                    {
                        documentInfo.NewTemplateVersionAvailable = true;
                    }
                }
            }

            // Runs after the batch load because the per-stage user lookups need the batch's type
            // id.
            var stagesInfoResult = await GetTaskStagesInfoAsync(projectId, batchInfo, stages, userId, userName, role).ConfigureAwait(false);

            // Priority is a plain cast of the server integer; batch registration properties become
            // name/value pairs, or null when the batch has none.
            TaskData taskData = new TaskData()
            {
                Id = taskId,
                ProjectId = taskInfo.ProjectId,
                StageId = taskInfo.StageExternalId,
                Comment = taskInfo.Comment,
                BatchId = taskInfo.BatchId,
                RoleId = role.Id,
                BatchName = taskInfo.BatchName,
                Priority = (TaskPriority)taskInfo.Priority,
                BatchRegParameters = batchInfo.Properties?.Select(r => new RegistrationParameter()
                {
                    Name = r.Name,
                    Value = r.Value
                }).ToArray()
            };

            // Uses the same stage list as the stage info below, so rescan and exception
            // permissions match the stages actually offered for this batch and role.
            taskData.Permissions = GetTaskPermissions(stages, role, taskInfo.StageExternalId);
            taskData.BatchItems = batchItems;
            taskData.BatchItemsMap = batchItemsMap;
            taskData.Templates = templates;
            taskData.HasEverChanged = isTaskModified;
            taskData.Stages = stagesInfoResult;

            return taskData;
        }

        #region private

        /// <summary>
        /// Метод для получения списка доступных отправок в стадии
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="batch"></param>
        /// <param name="stages"></param>
        /// <param name="currentUserId"></param>
        /// <param name="currentRole"></param>
        /// <returns></returns>
        private async Task<TaskStageInfo[]> GetTaskStagesInfoAsync(int projectId, BusinessModels.ServiceModels.Batch batch, StageInfo[] stages, int currentUserId, string currentUserName, Role currentRole)
        {
            // Fallback in which every stage offers only the "any user" entry with id 0. It is
            // returned when there is no batch, when the allowed batch types come back null, or
            // when the batch's type is not among them.
            var defaultStageUsers = stages.Select((s) =>
            {
                return new TaskStageInfo()
                {
                    Id = s.Id,
                    Name = s.Name,
                    Users = new User[]
                    {
                        new User()
                        {
                            Id = 0,
                            Name = GlobalResources.AnyUser
                        }
                    }
                };
            }).ToArray();

            if (batch == null)
            {
                return defaultStageUsers;
            }

            var batchTypes = await _batchTypeRepository.GetAllowedBatchTypesAsync(currentUserId, projectId, currentRole).ConfigureAwait(false);
            if (batchTypes == null)
            {
                return defaultStageUsers;
            }

            // Null entries in the allowed list are skipped while the batch's type id is looked up.
            var isUserTypeAllowed = batchTypes.FirstOrDefault((bt) => bt != null && bt.Id == batch.BatchTypeId) != null;
            if (!isUserTypeAllowed)
            {
                return defaultStageUsers;
            }

            // One user query per stage, all running at once; Task.WhenAll returns the results in
            // the order of the stages array.
            return (await Task.WhenAll(stages.Select(async (stage) =>
            {
                var availableUsers = await _appServerProxy.RunServiceMethod(async service =>
                    await service.GetAvailableUsersAsync(projectId, batch.BatchTypeId, stage.Id).ConfigureAwait(false))
                    .ConfigureAwait(false);

                var stagesInfo = new TaskStageInfo()
                {
                    Id = stage.Id,
                    Name = stage.Name,
                    Users = new User[]
                           {
                            new User()
                            {
                                Id = 0,
                                Name = GlobalResources.AnyUser
                            }
                           }
                };

                if (availableUsers == null)
                {
                    return stagesInfo;
                }

                // Appends the server's users after the "any user" entry. The current user is shown
                // through the MeFormat resource, others by full name, falling back to the login
                // name when the full name is blank. The tuple expression assigns Users and then
                // yields stagesInfo.
                return (stagesInfo.Users = stagesInfo.Users.Concat(availableUsers.Select((u) => new User()
                {
                    Id = u.Id,
                    Name = u.Id == currentUserId ? string.Format(GlobalResources.MeFormat, currentUserName) : (string.IsNullOrWhiteSpace(u.FullName) ? u.Name : u.FullName),
                })).ToArray(), stagesInfo).stagesInfo;
            })).ConfigureAwait(false));
        }

        /// <summary>
        /// Получить списки доумнтов и страниц
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="taskId"></param>
        /// <param name="documentIds"></param>
        /// <returns></returns>
        public async Task<Dictionary<int, BatchItem>> GetTaskDocumentsInfoAsync(int sessionId, int projectId, int taskId, int[] documentIds)
        {
            // An unknown task or a null id list gives an empty dictionary. Otherwise only listed
            // documents are mapped, with ignoreOrder true, and just the item dictionary is
            // returned, pages included.
            var batch = await GetDocumentsAsync(taskId).ConfigureAwait(false);
            if (batch == null || documentIds == null)
            {
                return new Dictionary<int, BatchItem>();
            }

            return (await MapBatchDocuments(sessionId, projectId, batch.Where((x) => documentIds.Contains(x.Id)).ToArray(), true).ConfigureAwait(false)).Item1;
        }

        /// <summary>
        /// Метод для создания документов
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="currentDocument"></param>
        /// <param name="fileDocumentInfo"></param>
        /// <returns></returns>
        private async Task<DocumentInfo> CreateDocumentInfoAsync(int sessionId, int projectId, BusinessModels.ServiceModels.Document currentDocument, BusinessModels.DocumentDataScheme.Document fileDocumentInfo)
        {
            // The defaults describe a document with no stored file: template id 0, template
            // version -1, marked unknown, zero symbols to verify.
            var doc = new DocumentInfo()
            {
                Id = currentDocument.Id,
                Version = currentDocument.FileVersion,
                TemplateId = fileDocumentInfo?.TemplateId ?? 0,
                TemplateName = fileDocumentInfo?.TemplateName,
                TemplateVersion = fileDocumentInfo?.TemplateVersion ?? -1,
                NewTemplateVersionAvailable = false,
                Comment = currentDocument.Comment,
                IsDeleted = false,
                IsUnknown = true,
                Status = DocumentStatus.Normal,
                SymbolsForVerification = fileDocumentInfo?.SymbolsForVerification ?? 0
            };

            // Without a stored file, neither error list is assigned.
            if (fileDocumentInfo == null)
            {
                return doc;
            }
            // A document counts as recognised only when its stored file names a template.
            if (!string.IsNullOrEmpty(fileDocumentInfo.TemplateName))
            {
                doc.IsUnknown = false;
                doc.TemplateName = fileDocumentInfo.TemplateName;
            }

            doc.FormErrors = CreateFormErrorsSummary(fileDocumentInfo);
            // Template id -1 gets an empty list without loading anything. Any other id goes to
            // СreateAssemblingErrorsAsync, which itself returns an empty list for ids of 0 or less
            // and for negative versions.
            doc.AssemblingErrors = fileDocumentInfo.TemplateId == -1 ? new Error[0] : await СreateAssemblingErrorsAsync(sessionId, projectId, fileDocumentInfo).ConfigureAwait(false);

            return doc;
        }
        
        /// <summary>
        /// Collapses the errors into one summary per severity and type pair, sorted by descending
        /// Severity value. For example, three warnings of one type plus one error give two entries,
        /// with counts 3 and 1.
        /// </summary>
        private ErrorSummary[] CreateFormErrorsSummary(BusinessModels.DocumentDataScheme.Document docInfo)
        {
            if (docInfo.Errors == null || docInfo.Errors.Length == 0)
            {
                return new ErrorSummary[0];
            }

            return docInfo.Errors.GroupBy(e => new { e.Severity, e.Type })
                .Select(group => new ErrorSummary()
                {
                    Type = group.Key.Type,
                    Severity = group.Key.Severity,
                    Count = group.Count(),
                })
                .OrderByDescending(es => es.Severity)
                .ToArray();
        }

        private async Task<Torlatix.WelleLia.Verification.Models.Document.Errors.Error[]> СreateAssemblingErrorsAsync(int sessionId, int projectId, BusinessModels.DocumentDataScheme.Document docInfo)
        {
            if (docInfo.TemplateId <= 0 || docInfo.TemplateVersion < 0)
            {
                return new Torlatix.WelleLia.Verification.Models.Document.Errors.Error[0];
            }

            // Loads the exact template version recorded in the document, not the newest, and
            // checks the document against it; a null factory result becomes an empty array.
            var definitionInfo = await _fileService.LoadTemplateAsync(sessionId, projectId, docInfo.TemplateId, docInfo.TemplateVersion).ConfigureAwait(false);
            var validationResult = _errorFactory.Create(definitionInfo, docInfo);
            return validationResult?.Select(e => e.ResultError).ToArray() ?? new Torlatix.WelleLia.Verification.Models.Document.Errors.Error[0];
        }


        /// <summary>
        /// Метод для создания страниц
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="currentPage"></param>
        /// <param name="pageInfo"></param>
        /// <param name="fileDocumentInfo"></param>
        /// <param name="appServerDocumentInfo"></param>
        /// <param name="batchId"></param>
        /// <returns></returns>
        private async Task<BusinessModels.PageInfo> CreatePageAsync(BusinessModels.ServiceModels.Page currentPage, BusinessModels.DocumentDataScheme.Page pageInfo, BusinessModels.DocumentDataScheme.Document fileDocumentInfo, BusinessModels.ServiceModels.Document appServerDocumentInfo, int sessionId, int projectId, int batchId)
        {
            // Looks the page up again in the server document's page list to read its original
            // image fields; SingleOrDefault throws if that list holds the same id twice.
            var currentPageFromServer = appServerDocumentInfo.Pages.SingleOrDefault(p => p.Id == currentPage.Id);
            // A page whose stored entry has no section template name starts out as an annex, and
            // stays one unless a containing section is found below.
            var page = new BusinessModels.PageInfo()
            {
                Id = currentPage.Id,
                TemplateName = pageInfo?.SectionTemplateName,
                IsAnnex = string.IsNullOrEmpty(pageInfo?.SectionTemplateName),
                Version = currentPage.FileVersion,
                Width = currentPage.ImageWidth,
                Height = currentPage.ImageHeight,
                HasClassificationWarning = currentPage.HasClassificationWarning,
                KeyFieldValue = pageInfo?.KeyValue,
                HasColorImage = pageInfo?.HasColorImage,
                OriginalImageFileInfo = string.IsNullOrWhiteSpace(currentPageFromServer?.OriginalImageFileName) ? null :
                new OriginalImageFileInfo()
                {
                    FileName = currentPageFromServer.OriginalImageFileName,
                    MimeType = _welleLiaMimeTypeMappingService.GetMimeTypeFromFileName(currentPageFromServer.OriginalImageFileName),
                    SourcePageNumber = currentPageFromServer.SourcePageNumber
                }
            };

            // When the server reports a zero width or height, the page image is downloaded and
            // decoded with System.Drawing to read its real size.
            if (page.Height == 0 || page.Width == 0)
            {
                using (var ms = new MemoryStream(await _fileService
                    .LoadPageImageAsync(sessionId, projectId, batchId, appServerDocumentInfo.Id, page.Id, page.Version, false).ConfigureAwait(false)))
                {
                    var bitmap = new Bitmap(ms);
                    page.Height = bitmap.Height;
                    page.Width = bitmap.Width;
                }
            }

            if (fileDocumentInfo.Sections == null)
            {
                return page;
            }

            // Returns the top-level section containing the page, even when the page sits inside
            // one of its instances.
            var section = FindSectionForPage(fileDocumentInfo.Sections, page.Id);
            if (section != null)
            {
                // The key field is bad when some KeyValuesMismatch assembling error has a node
                // reference whose first backslash-separated number equals the section id; for
                // example, a reference of 12\3 points at section 12. A null error list leaves the
                // flag false.
                page.KeyFieldIsBad = fileDocumentInfo.AssemblingErrors?
                                         .Any(assError => assError.Type == BusinessModels.DocumentDataScheme.AssemblingErrorType.KeyValuesMismatch &&
                                                          assError.DocumentNodeRef.Any(errorRef => errorRef.Split('\\').Select(int.Parse).First() == section.Id)) == true;
                page.TemplateName = section.Name;
                page.IsAnnex = false;
                // A section that lists no pages directly holds them in its instances. The page's
                // 1-based instance index is the position of the first instance containing it, so
                // the third instance gives 3.
                if (section.Pages?.Page == null)
                {
                    page.InstanceIndex = section.Instances.Field.Select((f, i) => (field: f, index: i)).First(f => f.field.Pages.Page.Any(p => p.Id == page.Id)).index + 1;
                }
                return page;
            }

            return page;
        }

        /// <summary>
        /// Найти секцию с такой страницей
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="pageId"></param>
        /// <returns></returns>
        private BusinessModels.DocumentDataScheme.Field FindSectionForPage(BusinessModels.DocumentDataScheme.Field[] fields, int pageId)
        {
            // Searches one level for a field that lists the page directly, then recurses into each
            // field's instances. A match found inside instances returns the outer field, not the
            // instance, so CreatePageAsync receives the section and works out the instance index
            // itself.
            if (fields == null)
            {
                return null;
            }

            var section = fields.FirstOrDefault(s => s.Pages?.Page != null && s.Pages.Page.Any(p => p.Id == pageId));
            if (section != null)
            {
                return section;
            }

            foreach (var field in fields)
            {
                if (field.Instances?.Field != null)
                {
                    section = FindSectionForPage(field.Instances.Field, pageId);
                    if (section != null)
                    {
                        return field;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Сопоставляет получаемые из сервиса объекты и преобразует их в объекты верификатора
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="projectId"></param>
        /// <param name="documents"></param>
        /// <param name="ignoreOrder"></param>
        /// <returns></returns>
        private async Task<(Dictionary<int, BatchItem>, Dictionary<int, BatchItemMapElement>)> MapBatchDocuments(int sessionId, int projectId, BusinessModels.ServiceModels.Document[] documents, bool ignoreOrder = false)
        {
            Logger.Debug("Start documents mapping");
            // Concurrent dictionaries are used because documents are processed in parallel.
            // Documents and pages share one id key space, and TryAdd keeps the first item whenever
            // an id repeats.
            ConcurrentDictionary<int, BatchItem> batchItems = new ConcurrentDictionary<int, BatchItem>();
            ConcurrentDictionary<int, BatchItemMapElement> batchItemsMap = new ConcurrentDictionary<int, BatchItemMapElement>();

            // index is the position in the possibly reordered array and becomes each document's
            // Order; with ignoreOrder the server's own order is used as is.
            await Task.WhenAll((ignoreOrder ? documents : PrepareDocsArray(documents)).Select(async (doc, index) =>
            {
                Logger.Debug("Start document creation");
                var fileDocumentInfo = await _fileService.LoadDocumentAsync(sessionId, projectId, doc.BatchId, doc.Id).ConfigureAwait(false);
                var documentInfo = await CreateDocumentInfoAsync(sessionId, projectId, doc, fileDocumentInfo).ConfigureAwait(false);
                Logger.Debug("Document was created with Id={0}", documentInfo.Id);
                batchItems.TryAdd(documentInfo.Id, documentInfo);

                // Documents sit at the top level, marked by ParentItemId -1.
                var batchItemMapElement = new BatchItemMapElement()
                {
                    ParentItemId = -1,
                    ChildItemId = documentInfo.Id,
                    Order = index
                };
                Logger.Debug("batchItemMapElement was created with data={0}",
                    JsonConvert.SerializeObject(batchItemMapElement));

                batchItemsMap.TryAdd(
                    batchItemMapElement.ChildItemId,
                    batchItemMapElement);


                // Pages are walked in the stored file's order, and a file page that the server
                // document does not list is skipped. Order is the index in the file array, so a
                // skipped page leaves a gap, for example orders 0 and 2.
                if (doc.Pages != null && doc.Pages.Length != 0 &&
                    fileDocumentInfo?.Pages != null)
                {
                    for (int i = 0; i < fileDocumentInfo.Pages.Length; i++)
                    {
                        Logger.Debug("Start page creation");
                        var pageInfo = fileDocumentInfo.Pages[i];

                        var currentPage = doc.Pages.FirstOrDefault(p => p.Id == pageInfo.Id);
                        if (currentPage == null)
                        {
                            Logger.Debug("Page in document wasn't found");
                            continue;
                        }

                        // Within one document, pages are built one after another; separate
                        // documents still run in parallel.
                        var createdPage = await CreatePageAsync(currentPage, pageInfo, fileDocumentInfo, doc, sessionId, projectId, doc.BatchId)
                            .ConfigureAwait(false);
                        Logger.Debug("Page was created with Id={0}", createdPage.Id);

                        batchItems.TryAdd(createdPage.Id, createdPage);

                        batchItemMapElement = new BatchItemMapElement()
                        {
                            ParentItemId = documentInfo.Id,
                            ChildItemId = createdPage.Id,
                            Order = i
                        };

                        Logger.Debug("batchItemMapElement was created with data={0}",
                            JsonConvert.SerializeObject(batchItemMapElement));

                        batchItemsMap.TryAdd(
                            batchItemMapElement.ChildItemId,
                            batchItemMapElement);
                    }
                }
            })).ConfigureAwait(false);

            // Copies the concurrent dictionaries into plain ones for the caller.
            return (
                batchItems.ToDictionary(batchItem => batchItem.Key, batchItem => batchItem.Value),
                batchItemsMap.ToDictionary(batchMapItem => batchMapItem.Key, batchMapItem => batchMapItem.Value));
        }

        /// <summary>
        /// Подготавливает массив документов, пере сортируя их по порядку пришедшему в ChildrenOrder.
        /// </summary>
        /// <param name="documents"></param>
        /// <returns></returns>
        private BusinessModels.ServiceModels.Document[] PrepareDocsArray(BusinessModels.ServiceModels.Document[] documents)
        {
            Logger.Debug("Prepare documents");
            // ChildrenOrder on the id-0 root entry maps document ids to their position.
            var orderArray = documents.FirstOrDefault(x => x.Id == 0)?.ChildrenOrder?
                .ToDictionary(doc => doc.Id, doc => doc.Index);

            // Without that ordering the array is returned unchanged, root entry included.
            if (orderArray == null)
            {
                return documents;
            }

            var docsComparer = new DocsComparer(orderArray);
            // Drops the root and any entries with negative ids, then sorts by position; for
            // example, ChildrenOrder {5→1, 9→0} puts document 9 before 5.
            return documents.Where(doc => doc.Id > 0).OrderBy((x) => x.Id, docsComparer).ToArray();
        }

        /// <summary>
        /// Reject depends only on the DisableReject setting; every other flag also depends on the
        /// station type, the settings, the role or the stage list.
        /// </summary>
        private TaskPermissions GetTaskPermissions(StageInfo[] stages, Role role, int stageExternalId)
        {
            bool isSendToExceptionsStageDisabledBySettings = _commonConfig.DisableSendToExceptions;
            bool isSendToRescanStageDisabledBySettings = _commonConfig.DisableSendToRescan;
            bool isTaskPostponementDisabledBySettings = _commonConfig.DisableTaskPostponement;
            bool isSendToStageDisabledBySettings = _commonConfig.DisableSendToStage;

            // A web capture station can never postpone, rescan, send to a stage or send to
            // exceptions, and can always close.
            bool isWebCaptureTask = _stationType == StationType.WebCapture;

            // Rescan and exceptions also need that stage in this batch's stage list. Closing and
            // sending to exceptions are blocked while the task sits in the exception handling
            // stage, except that web capture can always close.
            return new TaskPermissions
            {
                CanPostpone = !isWebCaptureTask && !isTaskPostponementDisabledBySettings && role.HasAnyPermission(RolePermissions.TaskPostponement),

                CanRescan = !isWebCaptureTask && !isSendToRescanStageDisabledBySettings && stages.Any(s => s.Id == (int)ProcessingStageType.SendToRescan),

                CanClose = isWebCaptureTask || stageExternalId != (int)ProcessingStageType.ExceptionHandling,

                CanSendToStage = !isWebCaptureTask && !isSendToStageDisabledBySettings && role.HasAnyPermission(RolePermissions.RoutingIgnoring),

                CanSendToExceptions = !isWebCaptureTask && !isSendToExceptionsStageDisabledBySettings && stageExternalId != (int) ProcessingStageType.ExceptionHandling &&
                                      stages.Any(s => s.Id == (int) ProcessingStageType.ExceptionHandling),

                CanReject = !_commonConfig.DisableReject
            };
        }

        /// <summary>
        /// When both ids appear in the order map, they are compared by their mapped position;
        /// otherwise by the ids themselves. For example, listed 9 (position 0) comes before listed
        /// 5 (position 1), while listed 9 against unlisted 4 compares 9 with 4, so 4 comes first.
        /// </summary>
        private class DocsComparer : IComparer<int>
        {
            private readonly Dictionary<int, int> _orderArray;

            public DocsComparer(Dictionary<int, int> orderArray)
            {
                // A null map is rejected when the comparer is built, so Compare never checks for
                // it.
                _orderArray = orderArray ?? throw new ArgumentNullException(nameof(orderArray));
            }

            public int Compare(int x, int y)
            {
                if (_orderArray.TryGetValue(x, out int childOrderX)
                    && _orderArray.TryGetValue(y, out int childOrderY))
                {
                    // Math.Sign reduces the difference to -1, 0 or 1.
                    return Math.Sign(childOrderX - childOrderY);
                }

                return Math.Sign(x - y);
            }
        }

        #endregion
    }
}
