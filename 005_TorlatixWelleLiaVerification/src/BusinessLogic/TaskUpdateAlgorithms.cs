/*
 * Turns a verification client's edits to a batch (new, reordered, deleted or reclassified
 * documents and their pages) into a batch operation for the file service, and routes documents on
 * to processing stages. RefreshTaskServerStateAsync and CreateRefreshTaskAsync follow the same
 * path: documents sent with ids below 1 get real ids from the batch repository and are registered
 * through the document repository. Every description is then mapped to document and page
 * recognition commands. MoveToStageAsync runs RefreshTaskServerStateAsync first, then writes
 * routing and closes the task in that order. The remaining methods check stages and users against
 * repositories before creating tasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.BusinessLogicTypes;
using Torlatix.WelleLia.Verification.Extensions;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme;
using Torlatix.WelleLia.Verification.BusinessModels.RoutingScheme;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.ApplyChangesModel;
using Torlatix.WelleLia.Verification.Models.RecognizeModels;
using Torlatix.WelleLia.Verification.Models.RoutingModels;
using BatchOperationScheme = Torlatix.WelleLia.Verification.BusinessModels.BatchOperationScheme;
using Task = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    /// <summary>
    /// Keeps no state of its own beyond the injected repositories and file service, so each call
    /// works only on the models and task passed in.
    /// </summary>
    public class TaskUpdateAlgorithms : ITaskUpdateAlgorithms
    {
        private readonly IServerRequestRepository _serverRequestRepository;
        private readonly IFileServiceWrapper _fileService;
        private readonly ITaskRepository _taskRepository;
        private readonly IBatchRepository _batchRepository;
        private readonly IDocumentRepository _documentRepository;

        public TaskUpdateAlgorithms(IBatchRepository batchRepository, ITaskRepository taskRepository, IFileServiceWrapper fileService, IServerRequestRepository serverRequestRepository, IDocumentRepository documentRepository)
        {
            _serverRequestRepository = serverRequestRepository;
            _fileService = fileService;
            _taskRepository = taskRepository;
            _batchRepository = batchRepository;
            _documentRepository = documentRepository;
        }

        /// <summary>
        /// Gives placeholder documents real ids and mutates changesModel in place to use them, then
        /// sends the built operation to the file service and returns the status it reports.
        /// </summary>
        public async Task<CheckRulesRequestStatus> RefreshTaskServerStateAsync(
            int sessionId, ApplyChangesModel changesModel, Task task, bool doRecognition)
        {
            // Only a null model or an empty, non-null description array is rejected; a null
            // DocumentsDescriptions array passes, and every later null-conditional chain then
            // yields null.
            if (changesModel == null || changesModel.DocumentsDescriptions?.Length == 0)
                throw new ArgumentNullException(nameof(changesModel));

            var batchId = task.BatchId;

            // Any id below 1 counts as a client-side placeholder, deleted documents included, so
            // deleted placeholders also receive ids here.
            var newDocs = changesModel.DocumentsDescriptions?.Where(x => x.DocumentId < 1).ToArray();
            if (newDocs != null && newDocs.Any())
            {
                // The repository returns one id per placeholder, and newIds[i] is paired with
                // newDocs[i] by position throughout the loop.
                var newIds = await _batchRepository.GetNewIdsAsync(task.BatchId, newDocs.Length).ConfigureAwait(false);
                var docIdsMap = new Dictionary<int, int>();
                for (var i = 0; i < newDocs.Length; i++)
                {
                    // A recognize model may list placeholder ids to recognize; each one is
                    // replaced with its new id so that list keeps pointing at the right document,
                    // e.g. [-1, 7] with -1 mapped to 105 becomes [105, 7].
                    if (changesModel is RecognizeDocumentsModel recognizeModel && recognizeModel.DocumentsToRecognize?.Length > 0)
                    {
                        var index = Array.IndexOf(recognizeModel.DocumentsToRecognize, newDocs[i].DocumentId);
                        // Array.IndexOf returns -1 when the placeholder is not in the list, so
                        // only found entries are rewritten.
                        if (index >= 0 && index < recognizeModel.DocumentsToRecognize.Length)
                        {
                            recognizeModel.DocumentsToRecognize[index] = newIds[i];
                        }
                    }
                    
                    // Indexer assignment means a repeated placeholder id silently overwrites its
                    // earlier mapping instead of throwing.
                    docIdsMap[newDocs[i].DocumentId] = newIds[i];
                    newDocs[i].DocumentId = newIds[i];
                    // A previous-document link to a placeholder is translated only if that
                    // placeholder was handled earlier in this loop, e.g. doc -2 following -1
                    // (already 105) gets 105; a link to a later placeholder stays negative. A null
                    // link fails the < 0 test, so .Value is never read on null.
                    var previousDocId = newDocs[i].PreviousDocumentId;
                    if (previousDocId < 0 && docIdsMap.ContainsKey(previousDocId.Value))
                    {
                        previousDocId = docIdsMap[previousDocId.Value];
                    }
                    // The previous id, possibly null, is passed so the repository can place the
                    // new document after its predecessor.
                    await _documentRepository.AddNewDocument(sessionId, new BusinessModels.ServiceModels.Document()
                    {
                        Id = newDocs[i].DocumentId,
                        BatchId = batchId,
                        TaskId = task.Id,
                        TemplateName = newDocs[i].TemplateName
                    }, previousDocId).ConfigureAwait(false);
                }
            }

            // Built only after the id loop, so every description already carries its real id when
            // its operation is created.
            var batchOperation = new BatchOperationScheme.BatchOperation()
            {
                RecheckBatchIntegrity = true,
                Document = changesModel.DocumentsDescriptions?.Select((doc, index) =>
                {
                    // Documents not flagged ProcessTemplate, or deleted, always keep NoCommand.
                    var documentCommand = BatchOperationScheme.DocumentRecognitionCommand.NoCommand;
                    if (doc.ProcessTemplate && !doc.IsDeleted)
                    {
                        // No page list counts as "all pages need recognition".
                        var isAllPagesForRecognize = doc.PagesDescriptions?.All(page => page.NeedRecognize)
                                                     ?? true;
                        // No page list gives false; when no page needs recognition the empty Where
                        // makes All return true.
                        var isAllClientPagesForRecognize = doc.PagesDescriptions?.Where(page => page.NeedRecognize)
                                                             .All(page => !string.IsNullOrEmpty(page.TemplateName))
                                                         ?? false;

                        // Order of precedence: SetUnknown clears results; UpdateTemplate with
                        // recognition updates the version; recognition runs when every page needs
                        // it and at least one of those pages has no template name; without
                        // recognition, a document with no template name is cleared.
                        if (doc.SetUnknown)
                        {
                            documentCommand = BatchOperationScheme.DocumentRecognitionCommand.ClearResults;
                        }
                        else if (doc.UpdateTemplate && doRecognition)
                        {
                            documentCommand = BatchOperationScheme.DocumentRecognitionCommand.UpdateVersion;
                        }
                        else if (isAllPagesForRecognize && !isAllClientPagesForRecognize && doRecognition)
                        {
                            documentCommand = BatchOperationScheme.DocumentRecognitionCommand.Recognize;
                        }
                        else if (!doRecognition && string.IsNullOrEmpty(doc.TemplateName))
                        {
                            documentCommand = BatchOperationScheme.DocumentRecognitionCommand.ClearResults;
                        }
                    }

                    // A page is recognized only if it needs it and the document has no command or
                    // the page names a template. Annex pages are processed as attachments even
                    // without recognition, and their template name is sent empty. Operations with
                    // no pages are dropped unless they are deletions.
                    return new BatchOperationScheme.DocumentOperation(doc.IsDeleted)
                    {
                        Id = doc.DocumentId,
                        Position = doc.DocPosition,
                        RecognizeCommand = documentCommand,
                        TemplateName = doc.TemplateName,
                        Page = doc.PagesDescriptions?.Select(page => new BatchOperationScheme.PageOperation
                        {
                            Id = page.PageId,
                            TransformImage = page.ImageTransformation,
                            TemplateName = page.SetAsAnnex ? string.Empty : page.TemplateName,
                            RecognizeCommand = page.NeedRecognize && (documentCommand 
                                                                      == BatchOperationScheme.DocumentRecognitionCommand.NoCommand 
                                                                      || !string.IsNullOrEmpty(page.TemplateName))
                                ? page.SetAsAnnex
                                    ? BatchOperationScheme.PageRecognitionCommand.ProcessAsAttachment
                                    : doRecognition
                                        ? BatchOperationScheme.PageRecognitionCommand.Recognize
                                        : BatchOperationScheme.PageRecognitionCommand.NoCommand
                                : BatchOperationScheme.PageRecognitionCommand.NoCommand,
                            NeedTemplateVerification = !page.ConfirmClassification
                        }).ToArray(),
                        IsDeleted = doc.IsDeleted
                    };
                }).Where(docOperation => docOperation.Page?.Length > 0 || docOperation.IsDeleted).ToArray()
            };

            // newDocs now holds the rewritten ids, so the file service gets the real ids of the
            // documents created here, or null when there were no descriptions.
            return await _fileService.RefreshTaskStateAsSubtaskAsync(sessionId, task.ProjectId, batchId, batchOperation, newDocs?.Select(doc => doc.DocumentId).ToArray())
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Same flow as RefreshTaskServerStateAsync, but creates a task on the file service and
        /// returns its id together with the placeholder-to-id map, so the caller can correct its
        /// own references.
        /// </summary>
        public async Task<TaskUpdateResult> CreateRefreshTaskAsync(
            int sessionId, ApplyChangesModel changesModel, Task task, bool doRecognition)
        {
            if (changesModel == null || changesModel.DocumentsDescriptions?.Length == 0)
                throw new ArgumentNullException(nameof(changesModel));

            var batchId = task.BatchId;

            // Deleted placeholders are excluded here, so they never get an id or a document
            // record.
            var newDocs = changesModel.DocumentsDescriptions?.Where(x => x.DocumentId < 1 && !x.IsDeleted).ToArray();
            // Declared outside the if so an empty map is still returned when nothing was new.
            var docIdsMap = new Dictionary<int, int>();
            if (newDocs != null && newDocs.Any())
            {
                var newIds = await _batchRepository.GetNewIdsAsync(task.BatchId, newDocs.Length).ConfigureAwait(false);
                for (var i = 0; i < newDocs.Length; i++)
                {
                    if (changesModel is RecognizeDocumentsModel recognizeModel && recognizeModel.DocumentsToRecognize?.Length > 0)
                    {
                        var index = Array.IndexOf(recognizeModel.DocumentsToRecognize, newDocs[i].DocumentId);
                        if (index >= 0 && index < recognizeModel.DocumentsToRecognize.Length)
                        {
                            recognizeModel.DocumentsToRecognize[index] = newIds[i];
                        }
                    }

                    // Add throws if two new documents share the same placeholder id, unlike the
                    // indexer used in RefreshTaskServerStateAsync.
                    docIdsMap.Add(newDocs[i].DocumentId, newIds[i]);
                    newDocs[i].DocumentId = newIds[i];

                    // A null link is treated as 0 only for the lookup; the original null is
                    // restored when the document is added.
                    var previousDocId = newDocs[i].PreviousDocumentId ?? 0;
                    if (previousDocId < 0 && docIdsMap.ContainsKey(previousDocId))
                    {
                        previousDocId = docIdsMap[previousDocId];
                    }

                    // Passes null when the description had no previous document, otherwise the
                    // possibly translated id.
                    await _documentRepository.AddNewDocument(sessionId, new BusinessModels.ServiceModels.Document
                    {
                        Id = newDocs[i].DocumentId,
                        BatchId = batchId,
                        TaskId = task.Id,
                        TemplateName = newDocs[i].TemplateName
                    }, newDocs[i].PreviousDocumentId.HasValue ? previousDocId : (int?)null).ConfigureAwait(false);
                }
            }

            var batchOperation = new BatchOperationScheme.BatchOperation()
            {
                RecheckBatchIntegrity = true,
                Document = changesModel.DocumentsDescriptions?.Where(doc => doc.DocumentId > 0).Select((doc, index) =>
                {
                    // Document and page command rules match RefreshTaskServerStateAsync.
                    var documentCommand = BatchOperationScheme.DocumentRecognitionCommand.NoCommand;
                    if (doc.ProcessTemplate && !doc.IsDeleted)
                    {
                        var isAllPagesForRecognize = doc.PagesDescriptions?.All(page => page.NeedRecognize)
                                                     ?? true;
                        var isAllClientPagesForRecognize = doc.PagesDescriptions?.Where(page => page.NeedRecognize)
                                                             .All(page => !string.IsNullOrEmpty(page.TemplateName))
                                                         ?? false;

                        if (doc.SetUnknown)
                        {
                            documentCommand = BatchOperationScheme.DocumentRecognitionCommand.ClearResults;
                        }
                        else if (doc.UpdateTemplate && doRecognition)
                        {
                            documentCommand = BatchOperationScheme.DocumentRecognitionCommand.UpdateVersion;
                        }
                        else if (isAllPagesForRecognize && !isAllClientPagesForRecognize && doRecognition)
                        {
                            documentCommand = BatchOperationScheme.DocumentRecognitionCommand.Recognize;
                        }
                        else if (!doRecognition && string.IsNullOrEmpty(doc.TemplateName))
                        {
                            documentCommand = BatchOperationScheme.DocumentRecognitionCommand.ClearResults;
                        }
                    }
                    
                    // Unlike the other builder, page operations here also carry GroupIntoSection.
                    return new BatchOperationScheme.DocumentOperation(doc.IsDeleted)
                    {
                        Id = doc.DocumentId,
                        Position = doc.DocPosition,
                        RecognizeCommand = documentCommand,
                        TemplateName = doc.TemplateName,
                        Page = doc.PagesDescriptions?.Select(page => new BatchOperationScheme.PageOperation
                        {
                            Id = page.PageId,
                            TransformImage = page.ImageTransformation,
                            TemplateName = page.SetAsAnnex ? string.Empty : page.TemplateName,
                            RecognizeCommand = page.NeedRecognize && (documentCommand 
                                                                      == BatchOperationScheme.DocumentRecognitionCommand.NoCommand
                                                                      || !string.IsNullOrEmpty(page.TemplateName))
                                ? page.SetAsAnnex
                                    ? BatchOperationScheme.PageRecognitionCommand.ProcessAsAttachment
                                    : doRecognition
                                        ? BatchOperationScheme.PageRecognitionCommand.Recognize
                                        : BatchOperationScheme.PageRecognitionCommand.NoCommand
                                : BatchOperationScheme.PageRecognitionCommand.NoCommand,
                            NeedTemplateVerification = !page.ConfirmClassification,
                            GroupIntoSection = page.GroupIntoSection
                        }).ToArray(),
                        IsDeleted = doc.IsDeleted
                    };
                }).Where(docOperation => docOperation.Page?.Length > 0 || docOperation.IsDeleted).ToArray()
            };

            // The file service call runs inside the initializer, after all new documents have been
            // added.
            return new TaskUpdateResult
            {
                TaskId = await _fileService.CreateRefreshTaskAsync(sessionId, task.ProjectId, batchId, batchOperation, newDocs?.Select(doc => doc.DocumentId).ToArray())
                    .ConfigureAwait(false),
                IdsCorrection = docIdsMap
            };
        }

        /// <summary>
        /// A missing task, or one returned with Id 0, is reported as Completed; any task the
        /// repository still returns counts as Pending.
        /// </summary>
        public async Task<CheckRulesRequestStatus> GetRefreshTaskAsync(int taskId)
        {
            var task = await _taskRepository.GetTaskPropertiesAsync(taskId).ConfigureAwait(false);
            if (task == null || task.Id == 0)
            {
                return CheckRulesRequestStatus.Completed;
            }
            return CheckRulesRequestStatus.Pending;
        }

        /// <summary>
        /// Refreshes server state when checkRules is set, then saves routing and closes the current
        /// task; a Failed refresh stops before routing is touched.
        /// </summary>
        public async Task<CheckRulesRequestStatus> MoveToStageAsync(int sessionId,
            SendToStageModel changesModel, bool sendOnlyChangedDocs, bool createTask, int taskPriority, bool checkRules = true)
        {
            if (changesModel == null)
                throw new ArgumentNullException(nameof(changesModel));

            // The caller's priority is raised by 2 before it reaches routing, e.g. 1 becomes 3.
            taskPriority += 2;

            var task = await _taskRepository.GetTaskPropertiesAsync(changesModel.TaskId).ConfigureAwait(false);

            if (checkRules)
            {
                // Recognition is requested for every target stage except the Recognition stage
                // itself.
                var fileServerState = await RefreshTaskServerStateAsync(sessionId, changesModel, task,
                        changesModel.StageId != (int)BusinessModels.ProcessingStageType.Recognition)
                    .ConfigureAwait(false);

                // Only Failed returns early; Pending or any other status goes on to routing.
                if (fileServerState == CheckRulesRequestStatus.Failed)
                    return fileServerState;
            }

            // Routing is saved before the task is closed, so the closed task already has its
            // routing information.
            await saveRouting(sessionId, changesModel.DocumentsDescriptions, changesModel.StageId,
                    sendOnlyChangedDocs, createTask, changesModel.UserId, taskPriority, changesModel.Comment, task)
                .ConfigureAwait(false);

            await _taskRepository.CloseTaskAsync(sessionId, changesModel.TaskId,
                BusinessModels.ProcessingStageType.VerificationPostProcessing).ConfigureAwait(false);

            return CheckRulesRequestStatus.Completed;
        }

        /// <summary>
        /// Rejects a missing batch or a user not allowed to work on it, finds the Exceptions stage,
        /// and creates a task there with priority 2 and principal id 0.
        /// </summary>
        public async Task<int> SendToExceptionsAsync(int sessionId, int projectId, int currentUserId, int batchId, int[] documentIds, string comment, BusinessModels.ServiceModels.Role currentRole)
        {
            var batch = await _batchRepository.GetBatchAsync(batchId).ConfigureAwait(false);
            if (batch == null || !await _batchRepository.UserCanPerformBatchAsync(currentUserId, batch, currentRole).ConfigureAwait(false))
                throw new ArgumentException(GlobalResources.InvalidUser);

            // GetStageIdAsync returns -1 when the batch type has no Exceptions stage, which the
            // check below rejects.
            var stageId = await GetStageIdAsync(sessionId, projectId, batch, BusinessModels.BatchTypeScheme.ProcessingStageType.Exceptions).ConfigureAwait(false);
            if (stageId <= 0)
                throw new ArgumentException(GlobalResources.InvalidStage);

            return await _taskRepository.CreateTaskAsync(sessionId, batchId, stageId, 2, comment, 0, documentIds, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Loads the batch type's routing schema and takes the first stage of the requested type.
        /// If that stage has a preprocessing stage, that stage's id is returned instead, e.g. stage
        /// 12 with preprocess stage 11 gives 11.
        /// </summary>
        public async Task<int> GetStageIdAsync(int sessionId, int projectId, BusinessModels.ServiceModels.Batch batch, BusinessModels.BatchTypeScheme.ProcessingStageType stageType)
        {
            var batchType = await _fileService.LoadBatchTypeAsync(sessionId, projectId, batch.BatchTypeId).ConfigureAwait(false);
            var stage = batchType.RoutingSchema.Stages.FirstOrDefault(s => s.Type == stageType);
            
            if (stage == null)
                return -1;

            return stage.PreprocessStage?.Id ?? stage.Id;
        }

        /// <summary>
        /// The stage must be one the current user can send to, matched by SendingStageId, and the
        /// chosen user must be among the users listed for that stage; the task is created on
        /// stageId with the given priority.
        /// </summary>
        public async Task<int> SendToStageAsync(int sessionId, int projectId, int batchId, int stageId, int userId, TaskPriority priority, string comment, int[] docIds, BusinessModels.ServiceModels.Role currentRole, int currentUserId)
        {
            var stageInfos = await _batchRepository.GetBatchStagesAsync(sessionId, projectId, currentUserId, batchId, currentRole).ConfigureAwait(false);
            var target = stageInfos?.FirstOrDefault(s => s.SendingStageId == stageId);
            if (target == null)
            {
                throw new ArgumentException(GlobalResources.InvalidStage);
            }

            // Users are looked up by the matched stage's own Id, which may differ from the stageId
            // used to create the task.
            var users = await _batchRepository.GetBatchUsersAsync(sessionId, projectId, batchId, target.Id, currentUserId, string.Empty, currentRole).ConfigureAwait(false);

            // An empty user list makes All return true, so the user is rejected.
            var userNotAllowed = users.All(u => u.Id != userId);

            if (userNotAllowed)
            {
                throw new ArgumentException(GlobalResources.InvalidUser);
            }

            return await _taskRepository.CreateTaskAsync(sessionId, batchId, stageId, (int)priority, comment, userId, docIds, false).ConfigureAwait(false);
        }

        /// <summary>
        /// Splits documents by ProcessTemplate: those to be reprocessed go to the Recognition
        /// stage, the rest to stageId. A group forms a task only when createTask is set and it is
        /// the ProcessTemplate group or holds every document. For example, 3 documents with 1 to
        /// reprocess: only the recognition group forms a task.
        /// </summary>
        private async System.Threading.Tasks.Task saveRouting(int sessionId, ApplyDocChangesModel[] documents, int stageId, bool sendOnlyChangedDocs, bool createTask, int taskUserId, int taskPriority, string comment, Task task)
        {
            // A null array yields no groups, so the lambda that reads documents.Length never runs.
            var routeToStage = (documents ?? Array.Empty<ApplyDocChangesModel>())
                .GroupBy(d => d.ProcessTemplate)
                .Select(x =>
                {
                    var docs = x.ToArray();
                    return createRoutingToStage(docs, x.Key ? (int)BusinessModels.ProcessingStageType.Recognition : stageId,
                        sendOnlyChangedDocs, (x.Key || docs.Length == documents.Length) && createTask, taskUserId,
                        taskPriority, comment);
                }).ToArray();
            
            var routeInfo = new RoutingInfo()
            {
                RouteToStage = routeToStage
            };

            // The routing is saved against the original task's project, batch and task ids.
            await _fileService.SaveRoutingInformationAsync(sessionId, task.ProjectId, task.BatchId, task.Id, routeInfo).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds one stage route from a document group, copying the task settings and listing each
        /// document with the template it should match.
        /// </summary>
        private static RouteToStage createRoutingToStage(ApplyDocChangesModel[] documents, int stageId, bool sendOnlyChangedDocs, bool createTask, int taskUserId, int taskPriority, string comment)
        {
            var routeToStage = new RouteToStage
            {
                StageId = stageId,
                FormTask = createTask,
                TaskPrincipalId = taskUserId,
                TaskComment = comment,
                TaskPriority = taskPriority
            };
            var documentList = new List<Document>();
            foreach (var document in documents)
            {
                // With sendOnlyChangedDocs, unchanged documents are left out of the route
                // entirely.
                if (sendOnlyChangedDocs && !document.HasChanges)
                    continue;

                // Stays null for unchanged documents unless they are reprocessed with a known
                // template, so those are routed without pages.
                List<Page> pages = null;
                // && binds tighter than ||: pages are listed for changed documents, or for
                // reprocessed ones not set to unknown.
                if (document.HasChanges || document.ProcessTemplate && !document.SetUnknown)
                {
                    // The section path joins the document and page template names with a
                    // backslash, e.g. "Invoice" and "Front" give "Invoice\Front". It stays null
                    // when either name is empty, the document is set to unknown, or the page is an
                    // annex.
                    pages = document.PagesDescriptions?.Select(p => new Page
                    {
                        Id = p.PageId,

                        SectionToMatch = string.IsNullOrEmpty(p.TemplateName)
                                         || string.IsNullOrEmpty(document.TemplateName)
                                         || document.SetUnknown
                                         || p.SetAsAnnex
                            ? null
                            : document.TemplateName + "\\" + p.TemplateName
                    }).ToList();
                }

                // A document whose template is the unknown-template resource string gets no
                // definition to match.
                documentList.Add(new Document
                {
                    Id = document.DocumentId,
                    DefinitionToMatch = document.TemplateName == GlobalResources.UnknownDocumentTemplate
                        ? null
                        : document.TemplateName,
                    Page = pages?.ToArray()
                });
            }

            // Documents are assigned after the loop, so a group whose documents were all skipped
            // gets an empty array, not null.
            routeToStage.Document = documentList.ToArray();
            return routeToStage;
        }
    }
}
