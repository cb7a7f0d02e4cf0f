// Stand-in application server: the SOAP operations of WelleLiaWebServiceApi that 005 calls, each
// done for real on the in-memory Store. Method and parameter names follow the client's generated
// methods; SoapEndpoint binds the wire parameters to them by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Torlatix.WelleLia.Verification.WebServicesAPIv3;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Task = Torlatix.WelleLia.Verification.WebServicesAPIv3.Task;

namespace AppServer
{
    public sealed class AppServerService
    {
        const int StatusCreation = 0, StatusWaiting = 1, StatusInProcess = 2, StatusCompleted = 3, StatusPostponed = 4;
        const int PreprocessedForWeb = 0x1000;
        const int AdministratorRoleType = 10;

        /// <summary>Stage types on which operators work tasks from a queue.</summary>
        static readonly int[] QueueStageTypes = { 300, 400, 500, 600, 700, 1000 };

        static long Now => DateTime.UtcNow.ToFileTimeUtc();

        #region Server, sessions, users

        public string GetServerVersion() => Store.ServerVersion;

        public int OpenSession(int roleType, int stationType, CallContext call)
        {
            var session = new Session { Id = Store.NewId(), UserId = call.RequireUser().Id, RoleType = roleType, StationType = stationType };
            Store.Sessions.Add(session);
            return session.Id;
        }

        public void CloseSession(int sessionId)
        {
            var session = Store.FindSession(sessionId);
            if (session == null)
                return;
            if (session.CurrentTaskId != 0)
                CancelTask(sessionId, session.CurrentTaskId);
            Store.Sessions.Remove(session);
        }

        public bool IsSessionExists(int sessionId) => Store.FindSession(sessionId) != null;

        public UserIdentity GetCurrentUserIdentity(CallContext call) =>
            call.Login == null ? null : new UserIdentity { Name = call.User?.Name ?? call.Login, Tenant = call.User?.Tenant ?? "" };

        public int FindUser(string userLogin) => Store.FindUser(userLogin ?? "")?.Id ?? 0;

        public int AddUserIfNotExist(CallContext call)
        {
            if (call.Login == null)
                return 0;
            if (call.User == null)
            {
                call.User = new UserRec { Id = Store.NewId(), Name = call.Login, FullName = call.Login, Tenant = "" };
                Store.Users.Add(call.User);
            }
            return call.User.Id;
        }

        public bool GetUser(int userId, out User user)
        {
            var found = Store.Users.FirstOrDefault(u => u.Id == userId);
            user = found == null ? null : ToUser(found);
            return found != null;
        }

        static User ToUser(UserRec u) => new User { Id = u.Id, Name = u.Name, FullName = u.FullName };

        public User[] GetAvailableUsers(int projectId, int batchTypeId, int stageId) =>
            Store.Members.Where(m => m.ProjectId == projectId).Select(m => m.UserId).Distinct()
                .Select(id => Store.Users.FirstOrDefault(u => u.Id == id)).Where(u => u != null).Select(ToUser).ToArray();

        public string GetSettingValue(int userId, int projectId, int batchTypeId, string settingName) =>
            FindSetting(userId, projectId, batchTypeId, settingName)?.Value;

        public void SetSettingValue(int userId, int projectId, int batchTypeId, string settingName, string settingValue)
        {
            var setting = FindSetting(userId, projectId, batchTypeId, settingName);
            if (setting == null)
                Store.Settings.Add(setting = new Setting { UserId = userId, ProjectId = projectId, BatchTypeId = batchTypeId, Name = settingName });
            setting.Value = settingValue;
        }

        static Setting FindSetting(int userId, int projectId, int batchTypeId, string name) =>
            Store.Settings.FirstOrDefault(s => s.UserId == userId && s.ProjectId == projectId && s.BatchTypeId == batchTypeId && s.Name == name);

        public void AcceptEula(CallContext call) => call.RequireUser().EulaAccepted = true;

        public bool IsEulaAccepted(CallContext call) => call.User?.EulaAccepted ?? false;

        #endregion

        #region Licence tickets: the stand-in has no licences, so every ticket is refused

        public bool GetNewTicket(int sessionId, int stationType, out TicketInfo ticketInfo)
        {
            ticketInfo = null;
            return false;
        }

        public bool UpdateTicket(int sessionId, int ticketId, out TicketInfo ticketInfo)
        {
            ticketInfo = null;
            return false;
        }

        public void ReleaseTicket(int sessionId, int ticketId)
        {
        }

        #endregion

        #region Projects, roles, stages, queues, batch types, templates

        public Project[] GetProjects() => Store.Projects.ToArray();

        IEnumerable<Role> UserRoles(int userId, int projectId) =>
            Store.Members.Where(m => m.UserId == userId && m.ProjectId == projectId)
                .Select(m => Store.Roles.FirstOrDefault(r => r.Id == m.RoleId)).Where(r => r != null);

        public Project[] GetProjectsForUser(int userId, int roleType) =>
            Store.Projects.Where(p => UserRoles(userId, p.Id).Any(r => r.Type == roleType || r.Type == AdministratorRoleType)).ToArray();

        public Project[] GetProjectsForStationType(int userId, int workstationType) =>
            Store.Projects.Where(p => UserRoles(userId, p.Id).Any()).ToArray();

        public int OpenProject(int sessionId, string projectNameOrGuid)
        {
            Store.RequireSession(sessionId);
            return Store.Projects.FirstOrDefault(p => string.Equals(p.Name, projectNameOrGuid, StringComparison.OrdinalIgnoreCase) ||
                                                      string.Equals(p.Guid, projectNameOrGuid, StringComparison.OrdinalIgnoreCase))?.Id ?? 0;
        }

        public void CloseProject(int sessionId, int projectId) => Store.RequireSession(sessionId);

        public Role[] GetRoles(int projectId) => Store.Roles.Where(r => r.ProjectId == projectId).ToArray();

        public int[] GetUserRoles(int projectId, CallContext call) =>
            call.User == null ? new int[0] : UserRoles(call.User.Id, projectId).Select(r => r.Type).Distinct().ToArray();

        public ProcessingStage[] GetProcessingStages(int projectId, int batchTypeId, int stageType, string stageName) =>
            Store.Stages.Where(s => (projectId <= 0 || s.ProjectId == projectId) &&
                                    (batchTypeId <= 0 || s.BatchTypeId == batchTypeId) &&
                                    (stageType <= 0 || s.Type == stageType) &&
                                    (string.IsNullOrEmpty(stageName) || s.Name == stageName)).ToArray();

        public Queue[] GetAvailableQueues(int sessionId, int projectId)
        {
            var session = Store.RequireSession(sessionId);
            var project = Store.Projects.FirstOrDefault(p => p.Id == projectId);
            // One queue per stage, known by the stage's Id (the client matches Queue.Id with ProcessingStage.Id).
            return Store.Stages.Where(s => s.ProjectId == projectId && QueueStageTypes.Contains(s.Type))
                .Select(stage =>
                {
                    var tasks = Store.Tasks.Where(t => Visible(t, projectId) && StageIdOf(t) == stage.Id).ToList();
                    var waiting = tasks.Where(t => t.Info.Status == StatusWaiting).ToList();
                    return new Queue
                    {
                        Id = stage.Id,
                        Name = stage.Name,
                        ParentName = project?.Name,
                        StageType = stage.Type,
                        IsEnabled = true,
                        TasksCount = waiting.Count,
                        UserTasksCount = waiting.Count(t => t.Info.UserId == session.UserId),
                        PostponedTaskCount = tasks.Count(t => t.Info.Status == StatusPostponed && t.PostponedBy == session.UserId),
                        MaxPriority = waiting.Select(t => t.Info.Priority).DefaultIfEmpty(0).Max()
                    };
                }).ToArray();
        }

        public BatchType[] GetBatchTypes(int projectId) =>
            Store.BatchTypes.Where(b => b.ProjectId == projectId).Select(b => b.Info).ToArray();

        public BatchType GetBatchType(int batchTypeId) => Store.BatchTypes.FirstOrDefault(b => b.Info.Id == batchTypeId)?.Info;

        public BatchTypeIdentity[] GetAllowedBatchTypes(int userId, int roleType, int projectId) =>
            !UserRoles(userId, projectId).Any()
                ? new BatchTypeIdentity[0]
                : Store.BatchTypes.Where(b => b.ProjectId == projectId).Select(b => new BatchTypeIdentity { Id = b.Info.Id, ProjectId = projectId }).ToArray();

        public Template[] GetTemplates(int projectId) =>
            Store.Templates.Where(t => t.ProjectId == projectId).Select(t => t.Info).ToArray();

        public int[] GetBatchTypeTemplates(int projectId, int batchTypeId) =>
            Store.BatchTypes.FirstOrDefault(b => b.ProjectId == projectId && b.Info.Id == batchTypeId)?.TemplateIds ?? new int[0];

        #endregion

        #region Batches

        static Batch Counted(Batch batch)
        {
            if (batch == null)
                return null;
            var documents = Store.BatchDocuments(batch.Id).ToList();
            batch.DocumentsCount = documents.Count;
            batch.PagesCount = documents.Sum(d => d.Pages?.Length ?? 0);
            batch.HasDocumentResults = documents.Any(d => ResultNames(d.Id).Length > 0);
            return batch;
        }

        static bool IsPrivateFor(Batch batch, Session session) => batch.OwnerId == session.UserId;

        public Batch[] GetBatches(int projectId, int sessionId, bool onlyPrivateBatches)
        {
            var session = Store.RequireSession(sessionId);
            return Store.Batches.Where(b => b.ProjectId == projectId && (!onlyPrivateBatches || IsPrivateFor(b, session))).Select(Counted).ToArray();
        }

        public int GetFilteredBatches(int sessionId, int projectId, int batchTypeId, int[] stageTypes, int[] stageExtIds, string name,
            bool onlyPrivateBatches, int batchPurpose, long startDate, long stopDate, long slaDateBeginRange, long slaDateEndRange,
            int slaStateFlags, int firstRecord, int recordsCount, RegistrationProperty[] filterRegParams, string[] excludeParamNames,
            out Batch[] batches)
        {
            var session = Store.RequireSession(sessionId);
            var found = Store.Batches.Where(b =>
                    b.ProjectId == projectId &&
                    (batchTypeId <= 0 || b.BatchTypeId == batchTypeId) &&
                    (stageTypes == null || stageTypes.Length == 0 || stageTypes.Contains(Store.FindStage(b.ProjectId, b.BatchTypeId, b.StageExternalId)?.Type ?? -1)) &&
                    (stageExtIds == null || stageExtIds.Length == 0 || stageExtIds.Contains(b.StageExternalId)) &&
                    (string.IsNullOrEmpty(name) || (b.Name ?? "").IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0) &&
                    (!onlyPrivateBatches || IsPrivateFor(b, session)) &&
                    (startDate <= 0 || b.CreationDate >= startDate) &&
                    (stopDate <= 0 || b.CreationDate <= stopDate) &&
                    (slaDateBeginRange <= 0 || b.SLAExpirationDate >= slaDateBeginRange) &&
                    (slaDateEndRange <= 0 || b.SLAExpirationDate <= slaDateEndRange) &&
                    MatchesProperties(b.Properties, filterRegParams))
                .OrderBy(b => b.Id).ToList();
            batches = found.Skip(Math.Max(firstRecord, 0)).Take(recordsCount > 0 ? recordsCount : int.MaxValue).Select(Counted).ToArray();
            return found.Count;
        }

        static bool MatchesProperties(RegistrationProperty[] properties, RegistrationProperty[] filter) =>
            filter == null || filter.All(f => (properties ?? new RegistrationProperty[0]).Any(p => p.Name == f.Name && p.Value == f.Value));

        public Batch GetBatch(int batchId) => Counted(Store.FindBatch(batchId));

        public void UpdateBatch(int sessionId, Batch batch)
        {
            Store.RequireSession(sessionId);
            var stored = Store.FindBatch(batch?.Id ?? 0) ?? throw new InvalidOperationException("No batch " + batch?.Id + ".");
            stored.Name = batch.Name;
            stored.Description = batch.Description;
            stored.Priority = batch.Priority;
            stored.Properties = batch.Properties;
            stored.ErrorText = batch.ErrorText;
            stored.SLAStartDate = batch.SLAStartDate;
            stored.SLAExpirationDate = batch.SLAExpirationDate;
        }

        public bool OpenBatch(int sessionId, int batchId)
        {
            var session = Store.RequireSession(sessionId);
            if (Store.FindBatch(batchId) == null || Store.Sessions.Any(s => s != session && s.OpenBatches.Contains(batchId)))
                return false;
            session.OpenBatches.Add(batchId);
            return true;
        }

        public void CloseBatch(int sessionId, int batchId) => Store.RequireSession(sessionId).OpenBatches.Remove(batchId);

        public bool DeleteBatch(int sessionId, int batchId)
        {
            Store.RequireSession(sessionId);
            var batch = Store.FindBatch(batchId);
            if (batch == null || Store.Sessions.Any(s => s.OpenBatches.Contains(batchId)))
                return false;
            foreach (var document in Store.BatchDocuments(batchId).ToList())
                RemoveDocument(document);
            foreach (var task in Store.Tasks.Where(t => t.Info.BatchId == batchId).ToList())
                RemoveTask(task);
            Store.Batches.Remove(batch);
            return true;
        }

        public bool SendBatchToStage(int sessionId, int batch, int stageId)
        {
            var session = Store.RequireSession(sessionId);
            var stored = Store.FindBatch(batch) ?? throw new InvalidOperationException("No batch " + batch + ".");
            foreach (var task in Store.Tasks.Where(t => t.Info.BatchId == batch && t.Info.Status != StatusCompleted).ToList())
                Complete(task);
            var documents = Store.BatchDocuments(batch).Select(d => d.Id).ToArray();
            Route(stored, documents, stageId, true, 0, stored.Priority, null, session.UserId);
            return true;
        }

        public int GetBatchIdsRange(int batchId, int count, out int endId)
        {
            var start = Store.NewId();
            for (var i = 1; i < count; i++)
                Store.NewId();
            endId = start + Math.Max(count, 1) - 1;
            return start;
        }

        #endregion

        #region Documents

        public Document[] GetDocuments(int sessionId, int batchId)
        {
            Store.RequireSession(sessionId);
            return Store.BatchDocuments(batchId).ToArray();
        }

        public Document GetDocument(int sessionId, int batchId, int documentId)
        {
            Store.RequireSession(sessionId);
            return Store.Documents.FirstOrDefault(d => d.Id == documentId && d.BatchId == batchId);
        }

        public bool DeleteDocument(int sessionId, int batchId, int documentId)
        {
            Store.RequireSession(sessionId);
            var document = Store.Documents.FirstOrDefault(d => d.Id == documentId && d.BatchId == batchId);
            if (document == null)
                return false;
            RemoveDocument(document);
            return true;
        }

        static void RemoveDocument(Document document)
        {
            Store.Documents.Remove(document);
            foreach (var task in Store.Tasks)
                task.DocIds.Remove(document.Id);
            Renumber(document.BatchId);
        }

        static void Renumber(int batchId)
        {
            var index = 0;
            foreach (var document in Store.BatchDocuments(batchId).ToList())
                document.DocIndex = index++;
        }

        public void SetDocumentPriority(int sessionId, int batchId, int documentId, int priority)
        {
            Store.RequireSession(sessionId);
            var document = Store.Documents.FirstOrDefault(d => d.Id == documentId && d.BatchId == batchId)
                           ?? throw new InvalidOperationException("No document " + documentId + " in batch " + batchId + ".");
            document.Priority = priority;
        }

        public int AddNewDocument(int sessionId, Document document, Page[] pages, bool processDocument, int prevDocId)
        {
            Store.RequireSession(sessionId);
            var batch = Store.FindBatch(document?.BatchId ?? 0) ?? throw new InvalidOperationException("No batch " + document?.BatchId + ".");
            if (document.Id <= 0 || Store.FindDocument(document.Id) != null)
                document.Id = Store.NewId();
            var previous = Store.FindDocument(prevDocId);
            var siblings = Store.BatchDocuments(batch.Id).ToList();
            siblings.Insert(previous != null && previous.BatchId == batch.Id ? siblings.IndexOf(previous) + 1 : 0, document);
            for (var i = 0; i < siblings.Count; i++)
                siblings[i].DocIndex = i;
            document.StageExternalId = batch.StageExternalId;
            if (pages != null)
                document.Pages = pages;
            Store.Documents.Add(document);
            var task = Store.FindTask(document.TaskId);
            if (task != null && !task.DocIds.Contains(document.Id))
                task.DocIds.Insert(previous != null && task.DocIds.Contains(previous.Id) ? task.DocIds.IndexOf(previous.Id) + 1 : 0, document.Id);
            return document.Id;
        }

        public bool SendDocumentsToStage(int sessionId, int batch, int[] documentIds, int stageId)
        {
            var session = Store.RequireSession(sessionId);
            var stored = Store.FindBatch(batch) ?? throw new InvalidOperationException("No batch " + batch + ".");
            var ids = (documentIds ?? new int[0]).Where(id => Store.FindDocument(id)?.BatchId == batch).ToArray();
            foreach (var task in Store.Tasks.Where(t => t.Info.BatchId == batch && t.Info.Status != StatusCompleted))
                task.DocIds.RemoveAll(ids.Contains);
            Route(stored, ids, stageId, true, 0, stored.Priority, null, session.UserId);
            return true;
        }

        public string[] GetDocumentResultsList(int sessionId, int batchId, int documentId)
        {
            Store.RequireSession(sessionId);
            return ResultNames(documentId);
        }

        public File LoadDocumentResult(int sessionId, int batchId, int documentId, string fileName)
        {
            Store.RequireSession(sessionId);
            var bytes = Store.Files.Load(FileServiceObjectType.Document, documentId, ResultPrefix + fileName, 0);
            return bytes == null ? null : new File { Name = fileName, Bytes = bytes };
        }

        /// <summary>Export results of a document are the Document object's streams under this prefix.</summary>
        public const string ResultPrefix = "Results/";

        static string[] ResultNames(int documentId) =>
            Store.Files.StreamNames(FileServiceObjectType.Document, documentId)
                .Where(n => n.StartsWith(ResultPrefix, StringComparison.OrdinalIgnoreCase)).Select(n => n.Substring(ResultPrefix.Length)).ToArray();

        #endregion

        #region Attachments and custom files (the file service's objects of the same type and id)

        public string[] GetAttachmentNames(int type, int objectId, int batchId, int projectId) =>
            Store.Files.StreamNames((FileServiceObjectType)type, objectId);

        public File LoadAttachment(int sessionId, int type, int objectId, int batchId, int projectId, string fileName)
        {
            var bytes = Store.Files.Load((FileServiceObjectType)type, objectId, fileName, 0);
            return bytes == null ? null : new File { Name = fileName, Bytes = bytes };
        }

        public void SaveAttachment(int sessionId, int type, int objectId, int batchId, int projectId, File file) =>
            Store.Files.Save((FileServiceObjectType)type, objectId, file.Name, 0, file.Bytes ?? new byte[0]);

        public void RemoveAttachment(int sessionId, int type, int objectId, int batchId, int projectId, string fileName) =>
            Store.Files.Remove((FileServiceObjectType)type, objectId, fileName);

        public File LoadCustomFile(string fileName)
        {
            var bytes = Store.Files.Load(FileServiceObjectType.Custom, 0, fileName, 0);
            return bytes == null ? null : new File { Name = fileName, Bytes = bytes };
        }

        public void SaveCustomFile(int sessionId, File file) =>
            Store.Files.Save(FileServiceObjectType.Custom, 0, file.Name, 0, file.Bytes ?? new byte[0]);

        public void RemoveCustomFile(int sessionId, string fileName) => Store.Files.Remove(FileServiceObjectType.Custom, 0, fileName);

        public string[] GetCustomFileNames() => Store.Files.StreamNames(FileServiceObjectType.Custom, 0);

        #endregion

        #region Tasks

        static Task Info(TaskRec task)
        {
            task.Info.BatchName = Store.FindBatch(task.Info.BatchId)?.Name;
            return task.Info;
        }

        static bool Visible(TaskRec task, int projectId) => !task.IsSubtask && task.Info.ProjectId == projectId;

        /// <summary>The Id of the task's stage: queue ids and the stageIds of task requests are stage Ids.</summary>
        static int StageIdOf(TaskRec task) => Store.FindStage(task.Info.ProjectId, task.Info.BatchTypeId, task.Info.StageExternalId)?.Id ?? 0;

        /// <summary>A waiting task this session may take: not assigned to another user, preprocessed when asked.</summary>
        static bool Takeable(TaskRec task, Session session, bool onlyPreprocessedTasks, bool onlyPrivateBatches) =>
            task.Info.Status == StatusWaiting && task.OpenedBySession == 0 &&
            (task.Info.UserId == 0 || task.Info.UserId == session.UserId) &&
            (!onlyPreprocessedTasks || (task.Info.Flags & PreprocessedForWeb) != 0) &&
            (!onlyPrivateBatches || Store.FindBatch(task.Info.BatchId)?.OwnerId == session.UserId);

        static int First(IEnumerable<TaskRec> tasks, Session session) =>
            tasks.OrderByDescending(t => t.Info.UserId == session.UserId).ThenByDescending(t => t.Info.Priority).ThenBy(t => t.Info.Id)
                .FirstOrDefault()?.Info.Id ?? 0;

        public Task GetTaskInfo(int taskId)
        {
            var task = Store.FindTask(taskId);
            return task == null ? null : Info(task);
        }

        public bool IsTaskModified(int taskId) => Store.FindTask(taskId)?.Modified ?? false;

        public Document[] GetTaskDocuments(int taskId)
        {
            var task = Store.FindTask(taskId);
            if (task == null)
                return null;
            var documents = task.DocIds.Select(Store.FindDocument).Where(d => d != null).ToList();
            // Item 0 stands for the task's root and gives the order of its documents.
            var root = new Document
            {
                Id = 0,
                BatchId = task.Info.BatchId,
                ChildrenOrder = documents.Select((d, i) => new OrderItem { Id = d.Id, Index = i }).ToArray()
            };
            return new[] { root }.Concat(documents).ToArray();
        }

        public Task[] GetAvailableTasks(int sessionId, int projectId, int processingStage, bool onlyPrivateBatches)
        {
            var session = Store.RequireSession(sessionId);
            return Store.Tasks.Where(t => Visible(t, projectId) && (processingStage <= 0 || t.Info.StageType == processingStage) &&
                                          Takeable(t, session, false, onlyPrivateBatches)).Select(Info).ToArray();
        }

        public Task[] GetAvailableTasksByStageIdEx(int sessionId, int projectId, int[] stageIds, RegistrationProperty[] filterRegParams, bool onlyPrivateBatches)
        {
            var session = Store.RequireSession(sessionId);
            return Store.Tasks.Where(t => Visible(t, projectId) && (stageIds == null || stageIds.Length == 0 || stageIds.Contains(StageIdOf(t))) &&
                                          Takeable(t, session, false, onlyPrivateBatches) &&
                                          MatchesProperties(Store.FindBatch(t.Info.BatchId)?.Properties, filterRegParams))
                .Select(Info).ToArray();
        }

        public int GetTask(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches)
        {
            var session = Store.RequireSession(sessionId);
            return First(Store.Tasks.Where(t => Visible(t, projectId) && (stageType <= 0 || t.Info.StageType == stageType) &&
                                                Takeable(t, session, onlyPreprocessedTasks, onlyPrivateBatches)), session);
        }

        public int GetTaskByStageId(int sessionId, int projectId, int[] stageIds, bool onlyPreprocessedTasks, bool onlyPrivateBatches)
        {
            var session = Store.RequireSession(sessionId);
            return First(Store.Tasks.Where(t => Visible(t, projectId) && (stageIds == null || stageIds.Length == 0 || stageIds.Contains(StageIdOf(t))) &&
                                                Takeable(t, session, onlyPreprocessedTasks, onlyPrivateBatches)), session);
        }

        public int GetTaskFromBatch(int sessionId, int projectId, int batchId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches)
        {
            var session = Store.RequireSession(sessionId);
            return Store.Tasks.Where(t => Visible(t, projectId) && t.Info.BatchId == batchId && t.Info.Status != StatusCompleted &&
                                          (stageType <= 0 || t.Info.StageType == stageType) &&
                                          (!onlyPreprocessedTasks || (t.Info.Flags & PreprocessedForWeb) != 0) &&
                                          (!onlyPrivateBatches || Store.FindBatch(batchId)?.OwnerId == session.UserId))
                .Select(t => t.Info.Id).DefaultIfEmpty(0).Max();
        }

        public int GetCurrentTask(int sessionId) => Store.RequireSession(sessionId).CurrentTaskId;

        public Task[] GetPostponedTasks(int sessionId, int projectId, int processingStage)
        {
            var session = Store.RequireSession(sessionId);
            return Store.Tasks.Where(t => Visible(t, projectId) && t.Info.Status == StatusPostponed && t.PostponedBy == session.UserId &&
                                          (processingStage <= 0 || t.Info.StageExternalId == processingStage || t.Info.StageType == processingStage))
                .Select(Info).ToArray();
        }

        public bool OpenTask(int sessionId, int taskId) => Open(sessionId, taskId, false);

        public bool OpenTaskWithStageCheck(int sessionId, int taskId) => Open(sessionId, taskId, true);

        static bool Open(int sessionId, int taskId, bool checkStage)
        {
            var session = Store.RequireSession(sessionId);
            var task = Store.FindTask(taskId);
            if (task == null || task.IsSubtask || (session.CurrentTaskId != 0 && session.CurrentTaskId != taskId))
                return false;
            if (session.CurrentTaskId == taskId)
                return true;
            if (task.Info.Status != StatusWaiting && !(task.Info.Status == StatusPostponed && task.PostponedBy == session.UserId))
                return false;
            if (task.Info.UserId != 0 && task.Info.UserId != session.UserId)
                return false;
            if (checkStage && !QueueStageTypes.Contains(task.Info.StageType))
                return false;
            task.Info.Status = StatusInProcess;
            task.Info.ModificationTime = Now;
            task.OpenedBySession = sessionId;
            task.PostponedBy = 0;
            task.Modified = false;
            session.CurrentTaskId = taskId;
            return true;
        }

        static TaskRec OpenedIn(Session session, int taskId)
        {
            var task = Store.FindTask(taskId);
            if (task == null || task.OpenedBySession != session.Id)
                throw new InvalidOperationException("Task " + taskId + " is not open in session " + session.Id + ".");
            return task;
        }

        static void Release(TaskRec task)
        {
            var session = Store.FindSession(task.OpenedBySession);
            if (session != null && session.CurrentTaskId == task.Info.Id)
                session.CurrentTaskId = 0;
            task.OpenedBySession = 0;
            task.Info.ModificationTime = Now;
        }

        /// <summary>Gives an open task back to its queue; a task this session has not open is left as it is.</summary>
        public void CancelTask(int sessionId, int taskId)
        {
            var session = Store.RequireSession(sessionId);
            var task = Store.FindTask(taskId);
            if (task == null || task.OpenedBySession != session.Id)
                return;
            Release(task);
            task.Info.Status = StatusWaiting;
        }

        public bool CancelTaskWithCheck(int sessionId, int taskId)
        {
            var session = Store.RequireSession(sessionId);
            var task = Store.FindTask(taskId);
            if (task == null)
                return false;
            if (task.IsSubtask)
            {
                RemoveTask(task);
                return true;
            }
            if (task.OpenedBySession != session.Id)
                return false;
            CancelTask(sessionId, taskId);
            return true;
        }

        public void PostponeTask(int sessionId, int taskId, string comment)
        {
            var session = Store.RequireSession(sessionId);
            var task = OpenedIn(session, taskId);
            Release(task);
            task.Info.Status = StatusPostponed;
            task.Info.Comment = comment;
            task.PostponedBy = session.UserId;
        }

        /// <summary>
        /// Closes the open task. Its routing (the RoutingInfo stream saved on the task) sends its
        /// documents on; without routing they go to the batch type's stage of the given type, if any.
        /// </summary>
        public void CloseTask(int sessionId, int taskId, int stageType)
        {
            var session = Store.RequireSession(sessionId);
            var task = OpenedIn(session, taskId);
            Release(task);
            Complete(task);
            var batch = Store.FindBatch(task.Info.BatchId);
            if (batch == null)
                return;
            var routing = Store.Files.Load(FileServiceObjectType.Task, taskId, "RoutingInfo", 1);
            var routes = routing == null ? new List<XElement>() : XDocument.Parse(System.Text.Encoding.UTF8.GetString(routing)).Descendants().Where(e => e.Name.LocalName == "RouteToStage").ToList();
            if (routes.Count == 0)
            {
                var next = Store.Stages.FirstOrDefault(s => s.ProjectId == batch.ProjectId && s.BatchTypeId == batch.BatchTypeId && s.Type == stageType);
                if (next != null)
                    Route(batch, task.DocIds.ToArray(), next.ExternalId, false, 0, task.Info.Priority, null, session.UserId);
                return;
            }
            foreach (var route in routes)
            {
                var documentIds = route.Descendants().Where(e => e.Name.LocalName == "Document" || e.Name.LocalName == "DocumentId")
                    .Select(e => Int(e, "Id") ?? Int(e, "DocumentId") ?? (int.TryParse(e.Value, out var v) ? v : (int?)null))
                    .Where(id => id != null).Select(id => id.Value).ToArray();
                if (documentIds.Length == 0)
                    documentIds = task.DocIds.ToArray();
                Route(batch, documentIds, Int(route, "StageId") ?? 0, Bool(route, "FormTask"), Int(route, "TaskPrincipalId") ?? 0,
                    Int(route, "TaskPriority") ?? task.Info.Priority, Text(route, "TaskComment"), session.UserId);
            }
        }

        static string Text(XElement e, string name) =>
            e.Attribute(name)?.Value ?? e.Elements().FirstOrDefault(c => c.Name.LocalName == name)?.Value;

        static int? Int(XElement e, string name) => int.TryParse(Text(e, name), out var v) ? v : (int?)null;

        static bool Bool(XElement e, string name) => bool.TryParse(Text(e, name), out var v) && v;

        static void Complete(TaskRec task)
        {
            if (task.OpenedBySession != 0)
                Release(task);
            task.Info.Status = StatusCompleted;
            task.Info.ModificationTime = Now;
        }

        static void RemoveTask(TaskRec task)
        {
            if (task.OpenedBySession != 0)
                Release(task);
            Store.Tasks.Remove(task);
        }

        /// <summary>
        /// Moves documents of a batch to a stage; on a queue stage a new waiting task holds them
        /// when formTask is set.
        /// </summary>
        static void Route(Batch batch, int[] documentIds, int stageExternalId, bool formTask, int userId, int priority, string comment, int creatorId)
        {
            var stage = Store.FindStage(batch.ProjectId, batch.BatchTypeId, stageExternalId)
                        ?? throw new InvalidOperationException("Project " + batch.ProjectId + " has no stage " + stageExternalId + ".");
            foreach (var document in documentIds.Select(Store.FindDocument).Where(d => d != null))
            {
                document.PreviousStageId = document.StageExternalId;
                document.StageExternalId = stage.ExternalId;
                document.ProcessingStageType = stage.Type;
            }
            var stages = Store.BatchDocuments(batch.Id).Select(d => d.StageExternalId).Distinct().ToList();
            if (stages.Count <= 1)
                batch.StageExternalId = stage.ExternalId;
            if (formTask && documentIds.Length > 0 && QueueStageTypes.Contains(stage.Type))
                NewTask(batch, stage, documentIds, userId, priority, comment, creatorId, false);
        }

        static TaskRec NewTask(Batch batch, ProcessingStage stage, IEnumerable<int> documentIds, int userId, int priority, string comment, int creatorId, bool isSubtask)
        {
            var task = new TaskRec
            {
                IsSubtask = isSubtask,
                DocIds = documentIds.ToList(),
                Info = new Task
                {
                    Id = Store.NewId(),
                    ProjectId = batch.ProjectId,
                    BatchTypeId = batch.BatchTypeId,
                    BatchId = batch.Id,
                    Priority = priority,
                    Status = isSubtask ? (uint)StatusCreation : StatusWaiting,
                    CreationTime = Now,
                    ModificationTime = Now,
                    Comment = comment,
                    StageType = stage?.Type ?? 0,
                    StageExternalId = stage?.ExternalId ?? 0,
                    UserId = userId,
                    CreatorId = creatorId,
                    Flags = PreprocessedForWeb
                }
            };
            Store.Tasks.Add(task);
            return task;
        }

        public int CreateTask(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds, bool setAsCurrentTask)
        {
            var session = Store.RequireSession(sessionId);
            var batch = Store.FindBatch(batchId) ?? throw new InvalidOperationException("No batch " + batchId + ".");
            var stage = Store.FindStage(batch.ProjectId, batch.BatchTypeId, stageExternalId)
                        ?? throw new InvalidOperationException("Project " + batch.ProjectId + " has no stage " + stageExternalId + ".");
            var documents = docIds == null || docIds.Length == 0 ? Store.BatchDocuments(batchId).Select(d => d.Id).ToArray() : docIds;
            Route(batch, documents, stage.ExternalId, false, 0, priority, null, session.UserId);
            var task = NewTask(batch, stage, documents, userId, priority, comment, session.UserId, false);
            if (setAsCurrentTask && session.CurrentTaskId == 0)
                Open(sessionId, task.Info.Id, false);
            return task.Info.Id;
        }

        /// <summary>A subtask carries a request (the VerificationRequest stream) that SendSubtaskToProcessing carries out.</summary>
        public int CreateSubtask(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds)
        {
            var session = Store.RequireSession(sessionId);
            var batch = Store.FindBatch(batchId);
            if (batch == null)
                return 0;
            var stage = Store.FindStage(batch.ProjectId, batch.BatchTypeId, stageExternalId);
            var task = NewTask(batch, stage, docIds ?? new int[0], userId, priority, comment, session.UserId, true);
            task.Info.StageExternalId = stageExternalId;
            return task.Info.Id;
        }

        /// <summary>
        /// Carries out the subtask's batch-item request (documents deleted or put in a new order)
        /// and removes the subtask, which GetTaskInfo then reports as gone (done).
        /// </summary>
        public void SendSubtaskToProcessing(int sessionId, int taskId)
        {
            Store.RequireSession(sessionId);
            var task = Store.FindTask(taskId);
            if (task == null || !task.IsSubtask)
                throw new InvalidOperationException("No subtask " + taskId + ".");
            var request = Store.Files.Load(FileServiceObjectType.Task, taskId, "VerificationRequest", 1);
            if (request != null)
            {
                var xml = XDocument.Parse(System.Text.Encoding.UTF8.GetString(request));
                if (xml.Root?.Name.LocalName == "BatchItemOperation")
                    ApplyBatchOperation(task.Info.BatchId, xml.Root);
            }
            RemoveTask(task);
        }

        static void ApplyBatchOperation(int batchId, XElement operation)
        {
            var moves = new List<KeyValuePair<int, Document>>();
            foreach (var item in operation.Elements().Where(e => e.Name.LocalName == "Document"))
            {
                var document = Store.FindDocument(Int(item, "Id") ?? 0);
                if (document == null || document.BatchId != batchId)
                    continue;
                if (Bool(item, "IsDeleted"))
                {
                    RemoveDocument(document);
                    continue;
                }
                if (item.Attribute("TemplateName") != null)
                    document.TemplateName = item.Attribute("TemplateName").Value;
                var position = Int(item, "Position");
                if (position >= 0)
                    moves.Add(new KeyValuePair<int, Document>(position.Value, document));
            }
            // Documents with a Position of 0 or more are put at that place of the batch, in the order of their
            // positions; a negative Position names no place, and the document stays where it is.
            var order = Store.BatchDocuments(batchId).Except(moves.Select(m => m.Value)).ToList();
            foreach (var move in moves.OrderBy(m => m.Key))
                order.Insert(Math.Max(0, Math.Min(move.Key, order.Count)), move.Value);
            for (var i = 0; i < order.Count; i++)
                order[i].DocIndex = i;
        }

        #endregion
    }
}
