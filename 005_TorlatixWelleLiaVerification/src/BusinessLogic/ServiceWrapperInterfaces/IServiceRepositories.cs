/*
 * Declares the repository interfaces the business layer uses for sessions, tasks, custom-form
 * templates and user settings, plus IWrapperBase, whose Init takes an auth ticket string. Where
 * IServiceProxy takes plain ints, some of these take typed values, such as a ProcessingStageType
 * for the close-task stage and a Role for task loading. They also return composite results like
 * TaskData and paired document dictionaries. As in IServiceProxy, the Task alias makes a bare Task
 * mean System.Threading.Tasks.Task, so the task model is spelled
 * BusinessModels.ServiceModels.Task.
 */
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.CustomFormModels;
using System.Collections.Generic;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces
{
    public interface ISessionRepository
    {
        /// <summary>
        /// Takes the current session id alongside project, role type and user, and returns an int;
        /// the blocking OpenSession declares the same four parameters.
        /// </summary>
        Task<int> OpenSessionAsync(int currentSessionId, int projectId, int roleType, int currentUserId);
        Task CloseSessionAsync(int sessionId);
        Task<bool> IsSessionExistAsync(int sessionId);
        bool IsSessionExist(int sessionId);
        int OpenSession(int currentSessionId, int projectId, int roleType, int currentUserId);
        void CloseSession(int sessionId);
    }

    public interface ITaskRepository
    {
        Task<bool> OpenTaskAsync(int sessionId, int taskId);
        Task CloseTaskAsync(int sessionId, int taskId, ProcessingStageType sendToStageType);
        Task<BusinessModels.ServiceModels.Task> GetTaskPropertiesAsync(int taskId);
        BusinessModels.ServiceModels.Task GetTaskProperties(int taskId);
        Task<int> GetTaskByStageIdAsync(int sessionId, int projectId, int[] stageIds);
        Task<BusinessModels.ServiceModels.Task[]> GetPostponedTasksAsync(int sessionId, int projectId, int stageId);
        /// <summary>
        /// fromPostponed is nullable, so null is a third argument value besides true and false.
        /// </summary>
        Task<int> GetAnyTaskAsync(int sessionId, int projectId, bool? fromPostponed);
        Task<BusinessModels.ServiceModels.Task[]> GetAvailableTasksAsync(int sessionId, int projectId, int stageType);

        Task<BusinessModels.ServiceModels.Task[]> GetAvailableTasksByStageIdAsync(int sessionId, int projectId, int[] processingStages, bool onlyPrivateBatches, RegistrationProperty[] registrationProperties);
        Task<int> CreateTaskAsync(int sessionId, int batchId, int stageId, int priority, string comment, int userId, int[] docIds, bool setAsCurrentTask);
        Task PostponeTaskAsync(int sessionId, int taskId, string comment);
        Task CancelTaskAsync(int sessionId, int taskId);
        Task<bool> CancelSubTaskAsync(int sessionId, int taskId);
        Task<bool> TaskCanBeOpenedAsync(int taskId);

        Task<TaskData> GetTaskForVerificationAsync(int sessionId, int userId, string userName, int projectId, Role role,
            int[] stageIds, int? taskId, bool? fromPostponed);
        /// <summary>
        /// C# binds optional-parameter defaults from the static type at the call site. Calls
        /// through ITaskRepository therefore use false here but true for ValidateTaskData, whatever
        /// defaults an implementation declares.
        /// </summary>
        Task<TaskData> GetTaskDataAsync(int taskId, int projectId, int userId, string userName, int sessionId,
            Role role, bool checkDocumentsLength = false);

        Task<Dictionary<int, BatchItem>> GetTaskDocumentsInfoAsync(int sessionId, int projectId, int taskId,
            int[] documentIds);

        Task<Document[]> GetDocumentsAsync(int taskId);
        /// <summary>
        /// Returns a Task of a tuple of two int-keyed dictionaries despite lacking the Async
        /// suffix.
        /// </summary>
        Task<(Dictionary<int, BatchItem>, Dictionary<int, BatchItemMapElement>)> GetMappedDocuments(int taskId, int sessionId, int projectId);
        void ValidateTaskData(int projectId, int roleId, int taskId, BusinessModels.ServiceModels.Task taskInfo, Document[] documents, bool checkDocumentsLength = true);
    }

    public interface ITemplateRepository
    {
        Task<BaseNode> GetCustomFormAsync(int sessionId, int projectId, int templateId, int templateVersion);
        Task<TemplateLocalization> GetTemplateLocalizationAsync(int sessionId, int projectId, int templateId, int templateVersion, string langId);
    }

    public interface IUserSettingsRepository
    {
        /// <summary>
        /// projectId defaults to 0 when omitted, in all four get and set members.
        /// </summary>
        Task<string> GetUserStringAsync(int id, string key, int projectId = 0);
        Task SetUserStringAsync(int id, string key, string value, int projectId = 0);

        string GetUserString(int id, string key, int projectId = 0);
        void SetUserString(int id, string key, string value, int projectId = 0);

        Task<string> GetEulaTextAsync(string langId);
        Task AcceptEulaAsync();
    }

    public interface IWrapperBase
    {
        void Init(string authTicket);
    }
}
