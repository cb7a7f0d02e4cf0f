/*
 * Serves JSON and file endpoints that list a project's batches, show their documents, stages and
 * users, move batches between processing stages, delete them, change their priority and download
 * their results as zip archives. Most actions follow the same order. They validate the project and
 * role of the current user through the state manager. They pick the matching role from the
 * project's roles and check its permissions before calling the repositories. Batch listings share
 * one conversion step, which drops batches that do not match this station type or the role's
 * allowed batch types; it uses a per-request cache of allowed type ids and loaded batch types. The
 * current request's session id and user come from the auth info storage and are passed to most
 * repository calls.
 */
using CSharpFunctionalExtensions;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Utils;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Task = System.Threading.Tasks.Task;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace Torlatix.WelleLia.Verification.Controllers
{
    /// <summary>
    /// Read-only session state means requests of one session do not wait on the exclusive session
    /// lock, so several of these calls from one session can run at the same time; actions here
    /// cannot store changes into session.
    /// </summary>
    [WelleLiaAuthorize, AllowTestingAccess, SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public sealed class BatchApiController : WelleLiaController
    {
        private readonly IBatchTypeRepository _batchTypeRepository;
        private readonly IBatchRepository _batchRepository;
        private readonly IDocumentRepository _documentRepository;
        private readonly IServerInfoRepository _serverInfoRepository;
        private readonly ITaskRepository _taskRepository;
        private readonly ITaskUpdateAlgorithms _taskUpdateAlgorithm;
        private readonly IFileServiceWrapper _fileService;
        private readonly IProjectRepository _projectRepository;
        private readonly IStateManager _stateManager;
        private readonly ISessionRepository _sessionRepository;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        private readonly ILicenseManager _licenseManager;
        private readonly ICommonConfig _commonConfig;
        /// <summary>
        /// Decides in the batch conversion whether only web-capture batches (positive owner id) or
        /// only the other batches are shown.
        /// </summary>
        private readonly StationType _stationType;

        /// <summary>
        /// Single shared fallback for a request that binds no search options: the first ten
        /// records, with only the paging fields set. Because it is one static instance, it must not
        /// be modified; the two ExceptProcessed actions build their own copy before setting
        /// StageTypes.
        /// </summary>
        private static readonly BatchesSearchOptions DefaultSearchOptions = new BatchesSearchOptions
        {
            FirstRecord = 0,
            RecordsCount = 10
        };

        /// <summary>
        /// Every dependency is stored as given; nothing is validated or called during construction.
        /// </summary>
        public BatchApiController(
            IFileServiceWrapper fileService,
            IBatchTypeRepository batchTypeRepository,
            IBatchRepository batchRepository,
            IDocumentRepository documentRepository,
            IServerInfoRepository serverInfoRepository,
            ITaskRepository taskRepository,
            ITaskUpdateAlgorithms taskUpdateAlgorithm,
            IProjectRepository projectRepository,
            IStateManager stateManager,
            ISessionRepository sessionRepository,
            IVerificationAuthInfoStorage authInfoStorage,
            ILicenseManager licenseManager,
            ICommonConfig commonConfig,
            StationType stationType)
        {
            _batchTypeRepository = batchTypeRepository;
            _batchRepository = batchRepository;
            _documentRepository = documentRepository;
            _serverInfoRepository = serverInfoRepository;
            _taskRepository = taskRepository;
            _taskUpdateAlgorithm = taskUpdateAlgorithm;
            _fileService = fileService;
            _projectRepository = projectRepository;
            _stateManager = stateManager;
            _sessionRepository = sessionRepository;
            _authInfoStorage = authInfoStorage;
            _licenseManager = licenseManager;
            _commonConfig = commonConfig;
            _stationType = stationType;
        }

        /// <summary>
        /// Per-request lookup data for batch conversion: the ids of batch types the role may see
        /// and a lazily filled map from batch type id to loaded BatchType. The map is concurrent
        /// because the conversions of one page run in parallel through Task.WhenAll and may write
        /// it at the same time.
        /// </summary>
        private sealed class BatchTypeCache
        {
            public HashSet<int> AllowedBatchTypes { get; set; }

            /// <summary>
            /// Filled on first use of each batch type; two parallel conversions that miss the same
            /// id can both load it, and the later assignment replaces the earlier entry.
            /// </summary>
            public ConcurrentDictionary<int, BatchType> BatchTypesDict { get; set; }
        }

        /// <summary>
        /// Thin JSON wrapper over GetBatchesCore; the GET result is allowed through
        /// JsonRequestBehavior.AllowGet.
        /// </summary>
        [HttpGet, JsonHandleError]
        public async Task<ActionResult> GetBatches(BatchesSearchOptions searchOptions)
        {
            var countedBatches = await GetBatchesCore(searchOptions).ConfigureAwait(false);
            return JsonTools.GetResult(countedBatches, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The flow is: validate project and role (HTTP 403 otherwise), pick the requested role,
        /// fetch the filtered page from the repository, then convert every batch in parallel and
        /// drop those the conversion rejects. TotalCount is copied from the repository result
        /// before that filtering, so Items can be shorter than the page size even when more records
        /// exist.
        /// </summary>
        private async Task<CountedCollection<BatchProperties>> GetBatchesCore(BatchesSearchOptions searchOptions)
        {
            if (searchOptions == null)
                searchOptions = DefaultSearchOptions;
            // Runs before the role lookup below, which throws InvalidOperationException from First
            // if RoleId is not among the project's roles.
            if (!await _stateManager.CheckProjectAndRoleValidAsync(searchOptions.ProjectId, searchOptions.RoleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new HttpException(403, GlobalResources.NoRightsForCurrentProject, 403);

            var currentRequestSessionId = _authInfoStorage.CurrentRequestSessionId;

            var projectRepository = _projectRepository;
            var projectId = searchOptions.ProjectId;
            var userId = _authInfoStorage.User.Id;
            var selectDefaultRoleOnError = true;
            // The true flag is passed through to the repository as selectDefaultRoleOnError; the
            // other actions here call the overload without it.
            var roles = await projectRepository.GetRolesForProjectAsync(projectId, userId, selectDefaultRoleOnError).ConfigureAwait(false);
            var role = roles.First(r => r.Id == searchOptions.RoleId);
            var fullBatchInfo = await _batchRepository.GetFilteredBatchesAsync(
                currentRequestSessionId,
                searchOptions.ProjectId,
                _authInfoStorage.User.Id,
                role,
                searchOptions).ConfigureAwait(false);
            // A null repository result yields TotalCount 0 and an empty item array instead of
            // null, so callers can read Items without a check.
            var res = new CountedCollection<BatchProperties> { TotalCount = fullBatchInfo?.TotalCount ?? 0 };

            if (fullBatchInfo?.Items == null || !fullBatchInfo.Items.Any())
            {
                res.Items = new BatchProperties[0];
                return res;
            }

            // Built once per request, so every batch on the page shares the same allowed-type set
            // and type cache.
            var cache = await GetBatchTypeCacheAsync(searchOptions.ProjectId, _authInfoStorage.User.Id, role).ConfigureAwait(false);
            var items = await Task.WhenAll(fullBatchInfo.Items
                    .Select(async b => await convertToBatchPropertyAsync(searchOptions.ProjectId, b, cache).ConfigureAwait(false)))
                .ConfigureAwait(false);
            // Conversion returns null for batches of the wrong station kind or of a type the role
            // may not see, and those are removed here. Example: a page of 10 where 2 are
            // web-capture batches on a non-web-capture station returns 8 items while TotalCount is
            // unchanged.
            res.Items = items.Where(b => b != null).ToArray();
            return res;
        }

        private async Task<BatchTypeCache> GetBatchTypeCacheAsync(int projectId, int currentUserId, Role role)
        {
            // Allowed types depend on user, project and role; only their ids are kept, in a
            // HashSet, for the membership test in the conversion.
            var allowedBatchTypes = await _batchTypeRepository.GetAllowedBatchTypesAsync(currentUserId, projectId, role).ConfigureAwait(false);

            return new BatchTypeCache
            {
                AllowedBatchTypes = new HashSet<int>(allowedBatchTypes.Select(batchType => batchType.Id)),
                BatchTypesDict = new ConcurrentDictionary<int, BatchType>()
            };
        }

        /// <summary>
        /// Looks up one batch and returns it in the same counted-collection shape as GetBatches, so
        /// the client can treat both results alike.
        /// </summary>
        [HttpGet, JsonHandleError]
        public async Task<ActionResult> GetBatchesById(int ProjectId, int RoleId, int? value)
        {
            // A missing value becomes 0, which is looked up like any other id and leads to the
            // empty result unless the repository returns a batch with id 0 in this project.
            var batchId = value ?? 0;
            if (!await _stateManager.CheckProjectAndRoleValidAsync(ProjectId, RoleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "ProjectId RoleId"));

            var batchInfo = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);

            var roles = await _projectRepository.GetRolesForProjectAsync(ProjectId, _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == RoleId);

            // The id and project are compared again, so a batch of another project is not returned
            // through the project the user was validated for.
            if (batchInfo != null && batchInfo.Id == batchId && batchInfo.ProjectId == ProjectId)
            {
                var cache = await GetBatchTypeCacheAsync(ProjectId, _authInfoStorage.User.Id, role).ConfigureAwait(false);
                var batch = await convertToBatchPropertyAsync(ProjectId, batchInfo, cache).ConfigureAwait(false);

                // Conversion can still reject the batch because of its station kind or a batch
                // type the role may not see, which also ends in the empty result below.
                if (batch != null)
                {
                    var countedBatches = new CountedCollection<BatchProperties>
                    {
                        Items = new[] { batch },
                        TotalCount = 1
                    };
                    return JsonTools.GetResult(countedBatches, JsonRequestBehavior.AllowGet);
                }
            }
            // Empty result for a missing, mismatched or filtered batch; TotalCount is not set
            // here.
            return JsonTools.GetResult(new CountedCollection<BatchProperties> { Items = new BatchProperties[0] }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists batches in every stage except Processed by overwriting StageTypes in the caller's
        /// options; any StageTypes sent by the caller are replaced.
        /// </summary>
        [HttpGet, JsonHandleError]
        public async Task<ActionResult> GetAllBatchesExceptProcessed(BatchesSearchOptions searchOptions)
        {
            // A fresh options object rather than DefaultSearchOptions, because StageTypes is
            // assigned next and writing it into the shared static instance would change the
            // defaults of every later request.
            if (searchOptions == null)
                searchOptions = new BatchesSearchOptions { FirstRecord = DefaultSearchOptions.FirstRecord, RecordsCount = DefaultSearchOptions.RecordsCount };
            // Every ProcessingStageType value except Invalid, Unknown and Processed is included,
            // so a value later added to the enum is selected without a change here.
            searchOptions.StageTypes =
                ((ProcessingStageType[])Enum.GetValues(typeof(ProcessingStageType)))
                    .Where(x => x != ProcessingStageType.Invalid && x != ProcessingStageType.Unknown && x != ProcessingStageType.Processed)
                    .ToArray();
            // Goes through the public GetBatches action, whose core repeats the project and role
            // check.
            return await GetBatches(searchOptions).ConfigureAwait(false);
        }

        /// <summary>
        /// Same selection as GetAllBatchesExceptProcessed, but each batch is wrapped with the ids
        /// of its tasks and its document error texts.
        /// </summary>
        [HttpGet, JsonHandleError]
        public async Task<ActionResult> GetAllBatchesExceptProcessedWithTaskInfo(BatchesSearchOptions searchOptions)
        {
            // Copied from the defaults for the same reason as in GetAllBatchesExceptProcessed:
            // StageTypes is written right after.
            if (searchOptions == null)
                searchOptions = new BatchesSearchOptions { FirstRecord = DefaultSearchOptions.FirstRecord, RecordsCount = DefaultSearchOptions.RecordsCount };
            searchOptions.StageTypes =
                ((ProcessingStageType[])Enum.GetValues(typeof(ProcessingStageType)))
                    .Where(x => x != ProcessingStageType.Invalid && x != ProcessingStageType.Unknown && x != ProcessingStageType.Processed)
                    .ToArray();
            var batches = await GetBatchesCore(searchOptions).ConfigureAwait(false);

            var sessionId = _authInfoStorage.CurrentRequestSessionId;
            // Extra data is loaded only for batches in the Exceptions stage; the others get an
            // empty task list and null comments. Document queries for the exception batches run in
            // parallel, and Task.WhenAll keeps the page order.
            var batchesWithErrorInformation = await Task.WhenAll(batches.Items.Select(async (BatchProperties batch) =>
            {
                if (batch.StageType != (int)ProcessingStageType.Exceptions)
                {
                    return new BatchPropertiesExtra
                    {
                        Batch = batch,
                        Tasks = new int[0],
                        Comments = null
                    };
                }
                var docs = await _batchRepository.GetBatchDocumentsAsync(sessionId, batch.Id).ConfigureAwait(false);
                // Several documents can belong to one task, so ids are de-duplicated; for example
                // task ids 4, 4, 9 give [4, 9].
                var taskIds = docs.Select(doc => doc.TaskId).Distinct().ToArray();
                // Texts are trimmed before Distinct and blank ones are dropped, so " bad ", "bad"
                // and "" give ["bad"].
                var errors = docs.Select(doc => doc.ErrorText.Trim()).Distinct().Where(text => text.Length > 0).ToArray();
                return new BatchPropertiesExtra
                {
                    Batch = batch,
                    Tasks = taskIds,
                    Comments = errors
                };
            })).ConfigureAwait(false);
            // TotalCount comes from the core listing, so client paging matches GetBatches.
            return JsonTools.GetResult(
                new CountedCollection<BatchPropertiesExtra> { Items = batchesWithErrorInformation, TotalCount = batches.TotalCount }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the batch's documents, numbered in DocIndex order, with their stage names and
        /// whether their task can be opened; a valid project and role and the TaskCreation
        /// permission are required.
        /// </summary>
        [HttpGet, JsonHandleError]
        public async Task<ActionResult> GetBatchDocuments(int projectId, int roleId, int batchId)
        {
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));

            var roles = await _projectRepository.GetRolesForProjectAsync(
                projectId,
                _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == roleId);

            // Without TaskCreation the request fails with the SendingNowAllowed message.
            if (!RoleTools.HasAnyPermission(role, RolePermissions.TaskCreation))
                throw new InvalidOperationException(GlobalResources.SendingNowAllowed);
            var sessionId = _authInfoStorage.CurrentRequestSessionId;
            var batch = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);
            var sourceDocuments = await _batchRepository.GetBatchDocumentsAsync(sessionId, batchId).ConfigureAwait(false);
            // Stages are requested for the project stored on the batch.
            var processingStages = await _serverInfoRepository.GetProcessingStagesAsync(batch.ProjectId, _authInfoStorage.User.Id).ConfigureAwait(false);
            // Keeps only stages of this batch's type and keys them by external id; ToDictionary
            // throws ArgumentException if two such stages share an external id.
            var stageNames = processingStages
                .Where(stage => batch.BatchTypeId == stage.BatchTypeId)
                .ToDictionary(x => x.ExternalId, x => x.Name);
            // Documents with id 0 are skipped and the rest are numbered from 1 after sorting by
            // DocIndex: DocIndex values 5, 2, 9 give numbers 1, 2, 3 to the documents with
            // DocIndex 2, 5 and 9. The task checks run concurrently, but Task.WhenAll returns
            // results in this order.
            var documentPropertiesFull = await Task.WhenAll(sourceDocuments
                .Where(d => d.Id != 0)
                .OrderBy(d => d.DocIndex)
                .Select(async (document, index) =>
                {
                    // A document whose stage is not among the batch type's stages gets an empty
                    // stage name instead of failing.
                    if (!stageNames.TryGetValue(document.StageExternalId, out var name))
                        name = string.Empty;
                    var canBeOpened = await _taskRepository.TaskCanBeOpenedAsync(document.TaskId);
                    return new DocumentProperties(index + 1, document, name, canBeOpened);
                })).ConfigureAwait(false);
            return JsonTools.GetResult(documentPropertiesFull, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Moves a batch to the given stage. With createTask it creates work through the task
        /// update algorithms for the given user, priority and comment; otherwise the repository
        /// moves the batch directly, and userId, priority and comment are not used.
        /// </summary>
        [HttpPost, JsonHandleError, ValidateAntiForgeryToken]
        public async Task<ActionResult> SendToStage(
            int projectId,
            int roleId,
            int batchId,
            int userId,
            int stageId,
            TaskPriority priority,
            string comment,
            bool createTask)
        {
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));

            var roles = await _projectRepository.GetRolesForProjectAsync(
                projectId,
                _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == roleId);

            if (!RoleTools.HasAnyPermission(role, RolePermissions.TaskCreation))
                throw new InvalidOperationException(GlobalResources.SendingNowAllowed);
            if (createTask)
            {
                var sourceDocuments = await _batchRepository.GetBatchDocumentsAsync(_authInfoStorage.CurrentRequestSessionId, batchId).ConfigureAwait(false);
                // All document ids of the batch are passed; a null document list becomes an empty
                // array.
                var sourceDocumentIds = sourceDocuments?.Select(d => d.Id).ToArray() ?? new int[0];
                var processed = await _taskUpdateAlgorithm.SendToStageAsync(
                        _authInfoStorage.CurrentRequestSessionId,
                        projectId,
                        batchId,
                        stageId,
                        userId,
                        priority,
                        comment,
                        sourceDocumentIds,
                        role,
                        _authInfoStorage.User.Id)
                    .ConfigureAwait(false);
                // A result of 0 means nothing was processed, and it is reported as the task being
                // locked.
                if (processed == 0)
                    throw new InvalidOperationException(GlobalResources.TaskIsLocked);
            }
            else await _batchRepository.SendBatchToStageAsync(_authInfoStorage.CurrentRequestSessionId, batchId, stageId).ConfigureAwait(false);
            // Reached only when the move did not throw; failures reach the client through
            // JsonHandleError.
            return JsonTools.GetResult(true, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Same checks as SendToStage, but the target is the Exceptions stage of the batch rather
        /// than a caller-supplied stage id.
        /// </summary>
        [HttpPost, JsonHandleError, ValidateAntiForgeryToken]
        public async Task<ActionResult> SendToExceptions(int projectId, int roleId, int batchId, string comment, bool createTask)
        {
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));

            var roles = await _projectRepository.GetRolesForProjectAsync(
                projectId,
                _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == roleId);

            if (!RoleTools.HasAnyPermission(role, RolePermissions.TaskCreation))
                throw new InvalidOperationException(GlobalResources.SendingNowAllowed);
            var initialDocuments = await _batchRepository.GetBatchDocumentsAsync(_authInfoStorage.CurrentRequestSessionId, batchId).ConfigureAwait(false);
            // A null document list becomes an empty id array.
            var initialDocumentIds = initialDocuments?.Select(d => d.Id).ToArray() ?? new int[0];
            if (createTask)
            {
                // The algorithm receives the batch's document ids and the comment; a return of 0
                // is reported as the task being locked, as in SendToStage.
                var processed = await _taskUpdateAlgorithm.SendToExceptionsAsync(
                        _authInfoStorage.CurrentRequestSessionId,
                        projectId,
                        _authInfoStorage.User.Id,
                        batchId,
                        initialDocumentIds,
                        comment,
                        role)
                    .ConfigureAwait(false);
                if (processed == 0)
                    throw new InvalidOperationException(GlobalResources.TaskIsLocked);
            }
            else
            {
                // Without a task, GetStageIdAsync resolves the Exceptions stage id from the batch
                // info, and the batch is moved there directly; the comment is not used on this
                // path.
                var batchInfo = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);
                var exceptionsStageId = await _taskUpdateAlgorithm.GetStageIdAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchInfo, BusinessModels.BatchTypeScheme.ProcessingStageType.Exceptions).ConfigureAwait(false);
                await _batchRepository.SendBatchToStageAsync(_authInfoStorage.CurrentRequestSessionId, batchId, exceptionsStageId).ConfigureAwait(false);
            }
            return JsonTools.GetResult(true, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Per-batch conversion used by the listing actions: builds the stage map for the project
        /// and delegates to the overload below. The map is built on each call, so converting a page
        /// of N batches requests the processing stages N times.
        /// </summary>
        private async Task<BatchProperties> convertToBatchPropertyAsync(int projectId, Batch batch, BatchTypeCache batchTypeCache)
        {
            var stageIdNameMapping = await getProcessingStagesMappingAsync(projectId).ConfigureAwait(false);
            return await convertToBatchPropertyAsync(batch, stageIdNameMapping, batchTypeCache).ConfigureAwait(false);
        }

        /// <summary>
        /// Deletes the given batches one after another, collects the ids the repository refused and
        /// reports them by name in one error; BatchCreation permission is required.
        /// </summary>
        [HttpPost, JsonHandleError, ValidateAntiForgeryToken]
        public async Task<ActionResult> DeleteBatches(int projectId, int roleId, int[] batchIds, bool closeSession = false)
        {
            if (batchIds == null)
                throw new ArgumentNullException(nameof(batchIds));
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            var roles = await _projectRepository.GetRolesForProjectAsync(projectId, _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == roleId);
            // Deletion is allowed by the BatchCreation permission.
            if (!RoleTools.HasAnyPermission(role, RolePermissions.BatchCreation))
                throw new InvalidOperationException(GlobalResources.DeleteNotAllowed);
            var sessionId = _authInfoStorage.CurrentRequestSessionId;
            var notDeletedBatchIds = new List<int>();
            // A delete that returns false does not stop the loop. An exception from
            // DeleteBatchAsync ends the action before the try block below, so the session release
            // in its finally is not reached in that case.
            foreach (var bid in batchIds)
            {
                var deleted = await _batchRepository.DeleteBatchAsync(sessionId, bid).ConfigureAwait(false);
                if (!deleted)
                    notDeletedBatchIds.Add(bid);
            }
            try
            {
                // The response is chosen inside try, so the finally block runs both for the
                // success result and for the thrown error that lists blocked batches.
                if (notDeletedBatchIds.Count == 0)
                {
                    return JsonTools.GetResult(true, JsonRequestBehavior.AllowGet);
                }
                else if (notDeletedBatchIds.Count == 1)
                {
                    // One failure: its name is read back and inserted into the
                    // BlockedAtAnotherStation message.
                    var batchName = (await _batchRepository.GetBatchAsync(notDeletedBatchIds.First()).ConfigureAwait(false)).Name;
                    throw new InvalidOperationException(string.Format(Batches_aspx.BlockedAtAnotherStation, batchName));
                }
                else
                {
                    // Several failures: names are read in parallel and joined by commas without
                    // spaces, for example "Batch A,Batch B"; Task.WhenAll keeps the id order.
                    var failedNames = (await Task.WhenAll(notDeletedBatchIds.Select(async bid => (await _batchRepository.GetBatchAsync(bid).ConfigureAwait(false)).Name)).ConfigureAwait(false)).ToArray();
                    var joinedFailedNames = string.Join(",", failedNames);
                    throw new InvalidOperationException(string.Format(Batches_aspx.BlockedAtAnotherStation, joinedFailedNames));
                }
            }
            finally
            {
                // When the caller asks for it and a session exists (id above 0), the license is
                // released first and then the session is closed, whatever the delete outcome was.
                if (closeSession && _authInfoStorage.CurrentRequestSessionId > 0)
                {
                    await _licenseManager.ReleaseCurrentLicenseAsync(_authInfoStorage.CurrentRequestSessionId).ConfigureAwait(false);
                    await _sessionRepository.CloseSessionAsync(_authInfoStorage.CurrentRequestSessionId).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Applies one priority value to all given batches after checking the project and role, the
        /// value's range and the PriorityChange permission.
        /// </summary>
        [HttpPost, JsonHandleError, ValidateAntiForgeryToken]
        public async Task<ActionResult> SetPriority(int projectId, int roleId, int[] batchIds, int priorityId)
        {
            if (batchIds == null)
                throw new ArgumentNullException(nameof(batchIds));
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            // Accepts values from minus Express to plus Express inclusive. For priorityId equal to
            // int.MinValue, Math.Abs throws OverflowException instead of producing this message.
            if (Math.Abs(priorityId) > (int)TaskPriorityPoints.Express)
                throw new ArgumentException(GlobalResources.WrongPriority);
            var roles = await _projectRepository.GetRolesForProjectAsync(
                projectId,
                _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == roleId);
            if (!RoleTools.HasAnyPermission(role, RolePermissions.PriorityChange))
                throw new InvalidOperationException(GlobalResources.PriorityChangeNotAllowed);
            var sessionId = _authInfoStorage.CurrentRequestSessionId;
            // Updates run concurrently; if one fails, awaiting Task.WhenAll waits for the rest and
            // then rethrows, so some batches may already hold the new priority.
            await Task.WhenAll(batchIds.Select(async batchId => await _batchRepository.SetBatchPriorityAsync(sessionId, batchId, priorityId).ConfigureAwait(false))).ConfigureAwait(false);

            return JsonTools.GetResult(true, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the repository's user list for a batch at a stage; the current user's id and
        /// full name and the selected role are passed along.
        /// </summary>
        [HttpGet, JsonHandleError]
        public async Task<ActionResult> GetBatchUsers(int projectId, int roleId, int batchId, int stageId)
        {
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));

            var roles = await _projectRepository.GetRolesForProjectAsync(
                projectId,
                _authInfoStorage.User.Id).ConfigureAwait(false);

            // First throws InvalidOperationException when roleId is not among the project's roles,
            // as in the other actions.
            var role = roles.First(r => r.Id == roleId);

            var users = await _batchRepository.GetBatchUsersAsync(
                _authInfoStorage.CurrentRequestSessionId,
                projectId,
                batchId,
                stageId,
                _authInfoStorage.User.Id,
                _authInfoStorage.User.FullName,
                role).ConfigureAwait(false);
            return JsonTools.GetResult(users, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the repository's stage list for the batch, computed for the selected role and
        /// current user.
        /// </summary>
        [HttpGet, JsonHandleError]
        public async Task<ActionResult> GetBatchStages(int projectId, int roleId, int batchId)
        {
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            var roles = await _projectRepository.GetRolesForProjectAsync(
                projectId,
                _authInfoStorage.User.Id).ConfigureAwait(false);
            var role = roles.First(r => r.Id == roleId);
            var stages = await _batchRepository.GetBatchStagesAsync(
                _authInfoStorage.CurrentRequestSessionId,
                projectId,
                _authInfoStorage.User.Id,
                batchId,
                role).ConfigureAwait(false);
            return JsonTools.GetResult(stages, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the field set allowed at the batch's current stage. It falls back to a set
        /// marked AllFields when the batch, its routing schema or the matching stage cannot be
        /// found.
        /// </summary>
        [HttpGet, JsonHandleError]
        public async Task<ActionResult> GetAllowedFieldSet(int projectId, int batchId)
        {
            var allAllowed = new BusinessModels.BatchTypeScheme.FieldSet { AllFields = true };
            var batchInfo = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);
            if (batchInfo == null)
                return JsonTools.GetResult(allAllowed, JsonRequestBehavior.AllowGet);

            // The batch type is loaded through the file service from the projectId argument and
            // the batch's type id; a null type or schema leads to the AllFields result.
            var batchTypeInfo = await _fileService.LoadBatchTypeAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchInfo.BatchTypeId).ConfigureAwait(false);
            var stages = batchTypeInfo?.RoutingSchema?.Stages;
            if (stages == null)
                return JsonTools.GetResult(allAllowed, JsonRequestBehavior.AllowGet);
            // The batch's StageExternalId is matched against the stage ids of the routing schema.
            var stage = stages.FirstOrDefault(s => s.Id == batchInfo.StageExternalId);

            return JsonTools.GetResult(stage == null ? allAllowed : stage.AllowedFields, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds a zip of the result files of one batch in a temporary file and returns it as a
        /// download named after the batch.
        /// </summary>
        [DeleteFile]
        public async Task<ActionResult> GetBatchResults(int projectId, int roleId, int batchId)
        {
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            var sessionId = _authInfoStorage.CurrentRequestSessionId;
            // The download time is stored as UTC before the archive is built, so it is recorded
            // even if building the archive later fails.
            await _batchRepository.SetResultDownloadTime(batchId, sessionId, DateTime.Now.ToUniversalTime()).ConfigureAwait(false);
            try
            {
                // A GUID file name in the temp folder keeps concurrent downloads from writing to
                // the same file.
                var tempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                // The using blocks close the archive and the stream before the result is returned;
                // ZipArchive writes its central directory on dispose, and FilePathResult reads the
                // file only when the result executes.
                using (var fs = System.IO.File.Create(tempFile))
                using (var zip = new ZipArchive(fs, ZipArchiveMode.Create))
                {
                    var uniquePathContainer = new UniquePathContainer("_", true);

                    var documents = await _batchRepository.GetBatchDocumentsAsync(sessionId, batchId).ConfigureAwait(false);
                    // Each document with a nonzero id adds its results to the same archive, and
                    // the same UniquePathContainer is passed to every call.
                    foreach (var d in documents)
                        if (d.Id != 0)
                            await _documentRepository.LoadDocumentResultsAsync(sessionId, batchId, d.Id, zip, uniquePathContainer).ConfigureAwait(false);
                }
                var fileResult = new FilePathResult(tempFile, "application/zip");
                var batchInfo = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);
                // If the batch can no longer be read, no download name is set.
                if (batchInfo != null)
                    fileResult.FileDownloadName = batchInfo.Name + ".zip";
                return fileResult;
            }
            catch (Exception ex)
            {
                // Any failure, including one during archive writing, renders the Error view with
                // the exception message and stack trace instead of a JSON error.
                return View("Error", new ErrorModel { Message = ex.Message, Description = ex.StackTrace });
            }
        }

        /// <summary>
        /// Builds one zip for several batches through LoadBatchResultsAsync, with a fixed download
        /// name taken from resources; unlike GetBatchResults it stores no download time.
        /// </summary>
        [DeleteFile]
        public async Task<ActionResult> GetBatchesResults(int projectId, int roleId, int[] batchIds)
        {
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            var sessionId = _authInfoStorage.CurrentRequestSessionId;
            try
            {
                var tempFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                using (var fs = System.IO.File.Create(tempFile))
                using (var zip = new ZipArchive(fs, ZipArchiveMode.Create))
                {
                    await _batchRepository.LoadBatchResultsAsync(sessionId, batchIds, zip).ConfigureAwait(false);
                }
                var fileResult = new FilePathResult(tempFile, "application/zip")
                {
                    FileDownloadName = Batches_aspx.BatchArchivesFileName + ".zip"
                };
                return fileResult;
            }
            catch (Exception ex)
            {
                return View("Error", new ErrorModel { Message = ex.Message, Description = ex.StackTrace });
            }
        }

        /// <summary>
        /// Stores the current UTC time as the result download time of each given batch, with the
        /// updates running in parallel.
        /// </summary>
        [HttpPost, JsonHandleError, ValidateAntiForgeryToken]
        public async Task<ActionResult> SetBatchesResultsRegParam(int projectId, int roleId, int[] batchIds)
        {
            if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
                throw new ArgumentException(string.Format(GlobalResources.ParameterWrong, "projectId roleId"));
            var sessionId = _authInfoStorage.CurrentRequestSessionId;
            // The time is taken inside each lambda, so batches can get slightly different
            // timestamps; a null batchIds makes Select throw ArgumentNullException.
            await Task.WhenAll(batchIds.Select(async x => await _batchRepository.SetResultDownloadTime(x, sessionId, DateTime.Now.ToUniversalTime()).ConfigureAwait(false))).ConfigureAwait(false);
            return JsonTools.GetResult(true, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Maps a composite key to its stage: a stage of batch type 7 with external id 3 gets key
        /// "7_3", the same format the conversion builds from a batch. ToDictionary throws
        /// ArgumentException on a duplicate key.
        /// </summary>
        private async Task<Dictionary<string, ProcessingStage>> getProcessingStagesMappingAsync(int projectId)
        {
            var processingStages = await _serverInfoRepository
                .GetProcessingStagesAsync(projectId, _authInfoStorage.User.Id)
                .ConfigureAwait(false);
            return processingStages
                .ToDictionary(
                    stage => stage.BatchTypeId + "_" + stage.ExternalId,
                    stage => stage);
        }

        /// <summary>
        /// Converts one repository batch into BatchProperties, or returns null to exclude it. The
        /// checks run in order: null batch, station kind, allowed batch type. Then the type is
        /// taken from the cache, the stage is found by composite key and the download time is read
        /// if configured.
        /// </summary>
        private async Task<BatchProperties> convertToBatchPropertyAsync(Batch batch, IReadOnlyDictionary<string, ProcessingStage> stageIdNameMapping, BatchTypeCache batchTypeCache)
        {
            if (batch == null)
                return null;

            // A positive owner id marks a web-capture batch: OwnerId 15 is shown only on a
            // WebCapture station, and OwnerId 0 only on other stations.
            var isWebCapture = batch.OwnerId > 0;

            if (_stationType == StationType.WebCapture)
            {
                if (!isWebCapture)
                    return null;
            }
            else
            {
                if (isWebCapture)
                    return null;
            }

            // Batch types the role may not see are dropped before any type data is loaded.
            if (!batchTypeCache.AllowedBatchTypes.Contains(batch.BatchTypeId))
                return null;

            // A cache miss loads the type once and stores it for the later batches of the same
            // page.
            if (!batchTypeCache.BatchTypesDict.TryGetValue(batch.BatchTypeId, out var batchType))
            {
                var batchTypeInfo = await _batchTypeRepository.GetBatchTypeAsync(batch.BatchTypeId).ConfigureAwait(false);
                batchTypeCache.BatchTypesDict[batch.BatchTypeId] = batchType = batchTypeInfo;
            }

            var dictKey = batch.BatchTypeId + "_" + batch.StageExternalId;
            // A missing key leaves the stage null, and the null stage is passed to
            // BatchProperties.
            stageIdNameMapping.TryGetValue(dictKey, out var stage);

            DateTime? resultDownloadTime = null;
            // The download time is read only when the configuration allows result downloads;
            // otherwise it stays null.
            if (_commonConfig.CanDownloadBatchResult)
            {
                resultDownloadTime = _batchRepository.GetResultDownloadTime(batch);
            }
            return new BatchProperties(batch, stage, batchType, resultDownloadTime);
        }

        /// <summary>
        /// Возвращает последнюю задачу указанной пачки на заданном этапе.
        /// </summary>
        /// <param name="batchId">Идентификатор пачки</param>
        /// <param name="onlyPreprocessedTasks">Если true, то учитываются только предобработанные задачи.</param>
        [HttpGet, HandleJsonWebApiError]
        public async Task<ActionResult> GetLastTaskForBatch([System.Web.Http.FromUri]int? batchId, [System.Web.Http.FromUri]ProcessingStageType stageId = ProcessingStageType.Verification, [System.Web.Http.FromUri]bool onlyPreprocessedTasks = true, [System.Web.Http.FromUri]bool onlyPrivateBatches = false)
        {
            // A missing batchId becomes 0, which ends in NotFound unless a batch with that id
            // exists.
            var requestedBatchId = batchId ?? 0;
            var existingBatch = await _batchRepository.GetBatchAsync(requestedBatchId);
            // NotFound covers both a null result and a returned batch with id 0.
            if (existingBatch == null || existingBatch.Id == 0)
                return NotFound(null);
            // The result is a Maybe from CSharpFunctionalExtensions; HasNoValue means no task
            // matched the stage and filters.
            var existingTask = await _batchRepository.GetLastTaskIdForBatch(
                _authInfoStorage.CurrentRequestSessionId, requestedBatchId, existingBatch.ProjectId, stageId, onlyPreprocessedTasks, onlyPrivateBatches);
            if (existingTask.HasNoValue)
                return NotFound(null);
            // The task is loaded for the current session, user and role, with the requested stage
            // as a single-element list and the batch's own project; the last argument is null.
            var existingTaskInfo = await _taskRepository.GetTaskForVerificationAsync(
                    _authInfoStorage.CurrentRequestSessionId,
                    _authInfoStorage.User.Id,
                    _authInfoStorage.User.Name,
                    existingBatch.ProjectId,
                    _authInfoStorage.CurrentRole,
                    new[] {(int)stageId},
                    existingTask.Value,
                    null);
            return Ok(existingTaskInfo);
        }
    }
}
