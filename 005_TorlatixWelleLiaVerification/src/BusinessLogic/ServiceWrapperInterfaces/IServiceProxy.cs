/*
 * Declares the client-side contract for a remote processing service, covering sessions, projects,
 * batches, documents, tasks, users, settings, EULA state and server requests. Most operations come
 * as a blocking method plus an Async twin that takes the same parameters and returns a Task, but a
 * few exist in only one form. Identifiers are plain ints, and OpenSession returns an int while
 * most other members take an int sessionId, usually as their first argument. The interface extends
 * IDisposable, so code that owns an instance should dispose it.
 */
using System;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using CSharpFunctionalExtensions;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
    public interface IServiceProxy : IDisposable
    {
        /// <summary>
        /// Only a getter is declared, so code holding an IServiceProxy cannot change the ticket
        /// through this interface.
        /// </summary>
        string AuthTicket { get; }

        void ReleaseTicket(int sessionId, int ticketId);
        Task ReleaseTicketAsync(int sessionId, int ticketId);

        TicketInfo GetNewTicket(int sessionId, int stationType);
        Task<TicketInfo> GetNewTicketAsync(int sessionId, int stationType);

        TicketInfo UpdateTicket(int sessionId, int ticketId);
        Task<TicketInfo> UpdateTicketAsync(int sessionId, int ticketId);

        /// <summary>
        /// Exists only in async form; prevDocId is nullable, so null is passed as a separate case
        /// from every document id.
        /// </summary>
        Task<int> AddNewDocumentAsync(int sessionId, Document document, int? prevDocId);
        Document[] GetDocuments(int sessionId, int batchId);

        Task<Document[]> GetDocumentsAsync(int sessionId, int batchId);
        string[] GetDocumentResultsList(int sessionId, int batchId, int documentId);
        Task<string[]> GetDocumentResultsListAsync(int sessionId, int batchId, int documentId);
        /// <summary>
        /// Returns the WebServicesAPIv3 File type directly rather than a business model, so callers
        /// of both forms depend on that namespace.
        /// </summary>
        WebServicesAPIv3.File LoadDocumentResult(int sessionId, int batchId, int documentId, string fileName);
        Task<WebServicesAPIv3.File> LoadDocumentResultAsync(int sessionId, int batchId, int documentId, string fileName);

        Document GetDocument(int sessionId, int batchId, int documentId);
        Task<Document> GetDocumentAsync(int sessionId, int batchId, int documentId);

        void SetDocumentPriority(int sessionId, int batchId, int documentId, int priority);
        Task SetDocumentPriorityAsync(int sessionId, int batchId, int documentId, int priority);

        bool DeleteDocument(int sessionId, int batchId, int documentId);
        Task<bool> DeleteDocumentAsync(int sessionId, int batchId, int documentId);

        void SendDocumentsToStage(int sessionId, int batchId, int[] documentIds, int stageId);
        Task SendDocumentsToStageAsync(int sessionId, int batchId, int[] documentIds, int stageId);

        int OpenSession(int roleType, int stationType);
        Task<int> OpenSessionAsync(int roleType, int stationType);
        void CloseSession(int sessionId);
        Task CloseSessionAsync(int sessionId);
        bool IsSessionExists(int sessionId);
        Task<bool> IsSessionExistsAsync(int sessionId);

        User[] GetAvailableUsers(int projectId, int batchTypeId, int stageId);
        Task<User[]> GetAvailableUsersAsync(int projectId, int batchTypeId, int stageId);

        int AddUserIfNotExist();
        Task<int> AddUserIfNotExistAsync();

        Role[] GetRoles(int projectId);
        /// <summary>
        /// These three attachment and file reads have no Async twins.
        /// </summary>
        string[] GetAttachmentNames(int objectId, int batchId, int projectId, int typeId);
        /// <summary>
        /// Here sessionId comes last, unlike most members. Every other parameter except name is an
        /// int, so a misordered call still compiles.
        /// </summary>
        byte[] GetAttachment(int objectId, int batchId, int projectId, int typeId, string name, int sessionId);
        byte[] GetFile(string name);
        Task<Role[]> GetRolesAsync(int projectId);

        int[] GetUserRoles(int projectId);
        Task<int[]> GetUserRolesAsync(int projectId);

        BusinessLogic.UserSettings.UserIdentity GetCurrentUserIdentity();
        Task<BusinessLogic.UserSettings.UserIdentity> GetCurrentUserIdentityAsync();

        string GetSettingValue(int userId, int projectId, int batchTypeId, string settingName);
        Task<string> GetSettingValueAsync(int userId, int projectId, int batchTypeId, string settingName);

        void SetSettingValue(int userId, int projectId, int batchTypeId, string settingName, string settingValue);
        Task SetSettingValueAsync(int userId, int projectId, int batchTypeId, string settingName, string settingValue);

        int FindUser(string userLogin);
        Task<int> FindUserAsync(string userLogin);

        User GetUser(int userId);
        Task<User> GetUserAsync(int userId);

        /// <summary>
        /// The async twins of these two members are declared at the end of the interface.
        /// </summary>
        bool IsEulaAccepted();
        void AcceptEula();

        int[] GetNewIds(int batchId, int newIdsCount);
        Task<int[]> GetNewIdsAsync(int batchId, int newIdsCount);

        /// <summary>
        /// projectId comes before sessionId here, the reverse of GetFilteredBatches; both are ints,
        /// so a swap compiles silently.
        /// </summary>
        Batch[] GetBatches(int projectId, int sessionId, bool onlyPrivateBatches);
        Task<Batch[]> GetBatchesAsync(int projectId, int sessionId, bool onlyPrivateBatches);
        Batch GetBatch(int batchId);
        Task<Batch> GetBatchAsync(int batchId);
        /// <summary>
        /// The blocking and async forms take the same sixteen parameters in the same order. Date
        /// and SLA bounds are long values rather than DateTime, so callers must convert before the
        /// call.
        /// </summary>
        Models.CountedCollection<Batch> GetFilteredBatches(int sessionId, int projectId, int batchTypeId,
            int[] stageTypes, int[] stageExtIds, string name, int batchPurpose, long startDate, long stopDate,
            long slaDateBeginRange, long slaDateEndRange, int slaStateFlags, int firstRecord,
            int recordsCount, RegistrationProperty[] filterRegParams, string[] excludeParamNames);

        Task<Models.CountedCollection<Batch>> GetFilteredBatchesAsync(int sessionId, int projectId, int batchTypeId,
            int[] stageTypes, int[] stageExtIds, string name, int batchPurpose, long startDate, long stopDate,
            long slaDateBeginRange, long slaDateEndRange, int slaStateFlags, int firstRecord,
            int recordsCount, RegistrationProperty[] filterRegParams, string[] excludeParamNames);

        bool OpenBatch(int sessionId, int batchId);
        Task<bool> OpenBatchAsync(int sessionId, int batchId);

        void UpdateBatch(int sessionId, Batch batch);
        Task UpdateBatchAsync(int sessionId, Batch batch);

        void CloseBatch(int sessionId, int batchId);
        Task CloseBatchAsync(int sessionId, int batchId);

        bool DeleteBatch(int sessionId, int batchId);
        Task<bool> DeleteBatchAsync(int sessionId, int batchId);

        void SendBatchToStage(int sessionId, int batchId, int stageId);
        Task SendBatchToStageAsync(int sessionId, int batchId, int stageId);

        BatchType GetBatchType(int batchTypeId);
        Task<BatchType> GetBatchTypeAsync(int batchTypeId);

        BatchType[] GetBatchTypes(int projectId);
        Task<BatchType[]> GetBatchTypesAsync(int projectId);

        BatchTypeIdentity[] GetAllowedBatchTypes(int currentUserId, int roleType, int currentProjectId);

        Task<BatchTypeIdentity[]> GetAllowedBatchTypesAsync(int currentUserId, int roleType, int currentProjectId);

        Template[] GetTemplates(int projectId);
        Task<Template[]> GetTemplatesAsync(int projectId);
        int[] GetBatchTypeTemplates(int projectId, int batchTypeId);
        Task<int[]> GetBatchTypeTemplatesAsync(int projectId, int batchTypeId);

        int OpenProject(int sessionId, string projectNameOrGuid);
        Task<int> OpenProjectAsync(int sessionId, string projectNameOrGuid);

        void CloseProject(int sessionId, int projectId);

        Task CloseProjectAsync(int sessionId, int projectId);

        ProjectInformation[] GetProjectsForStationType(int userId, int workstationType);

        /// <summary>
        /// Has no Async twin, unlike GetProjectsForStationType and GetProjectsForUser.
        /// </summary>
        ProjectInformation[] GetProjects();

        Task<ProjectInformation[]> GetProjectsForStationTypeAsync(int userId, int workstationType);
        ProjectInformation[] GetProjectsForUser(int userId, int roleType);
        Task<ProjectInformation[]> GetProjectsForUserAsync(int userId, int roleType);

        /// <summary>
        /// Written with its full namespace because the alias at the top of the file makes a bare
        /// Task mean System.Threading.Tasks.Task.
        /// </summary>
        BusinessModels.ServiceModels.Task[] GetAvailableTasks(int sessionId, int projectId, int processingStage, bool onlyPrivateBatches);
        Task<BusinessModels.ServiceModels.Task[]> GetAvailableTasksAsync(int sessionId, int projectId, int processingStage,
            bool onlyPrivateBatches);

        /// <summary>
        /// Async-only. It is the only task listing here that takes several stages at once together
        /// with registration-property filters; the other listings take a single int stage.
        /// </summary>
        Task<BusinessModels.ServiceModels.Task[]> GetAvailableTasksByStageIdAsync(int sessionId, int projectId, int[] processingStages,
            bool onlyPrivateBatches, WebServicesAPIv3.RegistrationProperty[] filterRegParams);

        BusinessModels.ServiceModels.Task[] GetPostponedTasks(int sessionId, int projectId, int processingStage);
        Task<BusinessModels.ServiceModels.Task[]> GetPostponedTasksAsync(int sessionId, int projectId, int processingStage);
        int GetCurrentTask(int sessionId);
        Task<int> GetCurrentTaskAsync(int sessionId);

        /// <summary>
        /// Selects by a single int stage type, whereas GetTaskByStageId below takes an array of
        /// stage ids; both return an int.
        /// </summary>
        int GetTask(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches);

        Task<int> GetTaskAsync(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks,
            bool onlyPrivateBatches);

        int GetTaskByStageId(int sessionId, int projectId, int[] stageIds, bool onlyPreprocessedTasks,
            bool onlyPrivateBatches);

        Task<int> GetTaskByStageIdAsync(int sessionId, int projectId, int[] stageIds, bool onlyPreprocessedTasks,
            bool onlyPrivateBatches);


        BusinessModels.ServiceModels.Task GetTaskInfo(int taskId);
        Task<BusinessModels.ServiceModels.Task> GetTaskInfoAsync(int taskId);
        Task<Document[]> GetTaskDocumentsAsync(int taskId);

        Document[] GetTaskDocuments(int taskId);

        /// <summary>
        /// The stage argument is an external stage id, whereas ITaskRepository.CreateTaskAsync
        /// names the same position stageId.
        /// </summary>
        int CreateTask(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId,
            int[] docIds, bool setAsCurrentTask);

        Task<int> CreateTaskAsync(int sessionId, int batchId, int stageExternalId, int priority, string comment,
            int userId, int[] docIds, bool setAsCurrentTask);

        bool OpenTask(int sessionId, int taskId);
        Task<bool> OpenTaskAsync(int sessionId, int taskId);
        void PostponeTask(int sessionId, int taskId, string comment);
        Task PostponeTaskAsync(int sessionId, int taskId, string comment);
        /// <summary>
        /// stageType is a plain int here. ITaskRepository.CloseTaskAsync takes a
        /// ProcessingStageType instead, and casting one of its members gives its code, e.g.
        /// (int)ProcessingStageType.Export is 800.
        /// </summary>
        void CloseTask(int sessionId, int taskId, int stageType);
        Task CloseTaskAsync(int sessionId, int taskId, int stageType);

        void CancelTask(int sessionId, int taskId);
        Task CancelTaskAsync(int sessionId, int taskId);

        /// <summary>
        /// Async-only, and returns a bool where CancelTask returns nothing.
        /// </summary>
        Task<bool> CancelTaskWithCheckAsync(int sessionId, int taskId);
        Task<bool> GetIsTaskModifiedAsync(int taskId);

        Queue[] GetAvailableQueues(int sessionId, int projectId);
        Task<Queue[]> GetAvailableQueuesAsync(int sessionId, int projectId);

        ProcessingStage[] GetProcessingStages(int projectId, int batchTypeId, int stageType, string stageName);

        Task<ProcessingStage[]> GetProcessingStagesAsync(int projectId, int batchTypeId, int stageType,
            string stageName);

        int CreateRequest(ServerRequest request);
        Task<int> CreateRequestAsync(ServerRequest request);

        /// <summary>
        /// SubtaskInfo is spelled with its full namespace because ServiceWrappers is not imported
        /// in this file.
        /// </summary>
        Task<int> CreateSubtaskAsync(Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers.SubtaskInfo subtask);
        Task ProcessSubtaskAsync(int sessionId, int taskId);

        int CreateSubtask(Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers.SubtaskInfo subtask);
        void ProcessSubtask(int sessionId, int taskId);

        int GetRequestStatus(int requestId);
        Task<int> GetRequestStatusAsync(int requestId);

        /// <summary>
        /// requestId comes before sessionId here, the reverse of most members; both are ints.
        /// </summary>
        void DeleteRequest(int requestId, int sessionId);
        Task DeleteRequestAsync(int requestId, int sessionId);

        Task<string> GetServerVersionAsync();

        // Работа с EULA
        Task<bool> IsEulaAcceptedAsync();
        /// <summary>
        /// Unlike IsEulaAccepted and AcceptEula, these two carry the Async suffix.
        /// </summary>
        Task AcceptEulaAsync();
        
        /// <summary>
        /// Returns a Task even though the name has no Async suffix. The Maybe from
        /// CSharpFunctionalExtensions either holds a task id or has no value, so callers test
        /// HasValue rather than compare against a sentinel id. The stage is the ProcessingStageType
        /// imported from BusinessModels, whose members carry numeric codes such as Verification =
        /// 500.
        /// </summary>
        Task<Maybe<int>> GetTaskIdForBatch(int sessionId, int batchId, int projectId,
            ProcessingStageType processingStageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches);
    }
}
