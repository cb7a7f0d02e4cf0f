/*
 * Starts and watches rule-check work on the application server, with every call going through the
 * shared IApplicationServer wrapper. CreateServerRequestAsync registers a request, polls its
 * status about once a second until it reports Completed or Failed or the configured timeout runs
 * out, and then deletes the request. RunSubtask starts an existing subtask and polls its task info
 * until the server no longer returns the task. If the subtask is still there at the timeout, it is
 * cancelled. Both polling methods log exceptions and report them as Failed instead of rethrowing.
 * The create and process subtask calls come in sync and async pairs that only forward to the
 * server.
 */
using System;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using NLog;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    /// <summary>
    /// Репозиторий для работы с запросами выполнения задач к серверу
    /// </summary>
    public class ServerRequestRepository : IServerRequestRepository
    {
        /// <summary>
        /// Ожидание между опросами сервера, мс
        /// </summary>
        public const int ServerCheckPeriodInMilliSeconds = 1000;
        private readonly IApplicationServer _appServerProxy;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Общий конфиг
        /// </summary>
        private readonly ICommonConfig _commonConfig;

        public ServerRequestRepository(IApplicationServer appServerProxy, ICommonConfig commonConfig)
        {
            _appServerProxy = appServerProxy;
            _commonConfig = commonConfig;
        }

        /// <summary>
        /// Создать запрос о результата выполнения задачи
        /// </summary>
        /// <param name="sessionId">Id сессии</param>
        /// <param name="taskId">Id задачи</param>
        /// <param name="batchId">Id пакета</param>
        public async Task<CheckRulesRequestStatus> CreateServerRequestAsync(int sessionId, int taskId, int batchId)
        {
            try
            {
                var request = new ServerRequest
                {
                    SessionId = sessionId,
                    TaskId = taskId,
                    BatchId = batchId
                };
                // The server assigns the request id; everything after this, including the delete,
                // relies on it.
                var requestId = await _appServerProxy.RunServiceMethod(async service => await service.CreateRequestAsync(request).ConfigureAwait(false)).ConfigureAwait(false);
                // Read once per call, so a config change made during polling does not stretch or
                // shorten the current wait.
                var timeoutInSeconds = _commonConfig.RuleCheckTimeoutInSeconds;
                // Stays Unknown only if no final status arrives before the timeout; the check
                // after the loop turns that into Failed.
                var state = CheckRulesRequestStatus.Unknown;
                Logger.Debug($"Request {requestId} registered");
                try
                {
                    var startTime = DateTime.Now;
                    // With a 30-second timeout this runs roughly 30 polls, each taking one call
                    // plus a 1000 ms delay. A timeout of zero or less skips the loop entirely and
                    // the result is Failed.
                    while (DateTime.Now - startTime < TimeSpan.FromSeconds(timeoutInSeconds))
                    {
                        // The server returns a raw value that is cast to the enum; statuses other
                        // than Completed and Failed keep the loop going.
                        var requestStat =  (CheckRulesRequestStatus)await _appServerProxy.RunServiceMethod(async service => await service.GetRequestStatusAsync(requestId).ConfigureAwait(false)).ConfigureAwait(false);
                        Logger.Debug($"Request {requestId} received status {requestStat.ToString()}");
                        if (requestStat == CheckRulesRequestStatus.Completed ||
                            requestStat == CheckRulesRequestStatus.Failed)
                        {
                            state = requestStat;
                            break;
                        }
                        await System.Threading.Tasks.Task.Delay(ServerCheckPeriodInMilliSeconds).ConfigureAwait(false);
                    }
                    // Collapses a timeout (still Unknown) into Failed, so the caller only ever
                    // gets Completed or Failed.
                    if (state != CheckRulesRequestStatus.Completed)
                    {
                        state = CheckRulesRequestStatus.Failed;
                    }
                }
                catch
                {
                    state = CheckRulesRequestStatus.Failed;
                }
                // Runs after completion, failure and timeout alike. If this delete or the initial
                // create throws, the outer catch returns Failed.
                await _appServerProxy.RunServiceMethod(async service => await service.DeleteRequestAsync(requestId, sessionId).ConfigureAwait(false)).ConfigureAwait(false);
                return state;
            }
            catch (Exception exc)
            {
                // Covers errors from creating or deleting the request; they are logged and never
                // reach the caller.
                ApplicationLogger.WriteExceptionToLog(exc);
                return CheckRulesRequestStatus.Failed;
            }
        }
        
        /// <summary>
        /// Создать подзадачу для выполнения проверки правил
        /// </summary>
        /// <param name="subtask">Подзадача</param>
        public async Task<int> CreateSubtaskAsync(SubtaskInfo subtask)
        {
            return await _appServerProxy.RunServiceMethod(async service => await service.CreateSubtaskAsync(subtask).ConfigureAwait(false)).ConfigureAwait(false);
        }
        public int CreateSubtask(SubtaskInfo subtask)
        {
            // Blocking twin of CreateSubtaskAsync; the subtask id comes back from the server.
            return _appServerProxy.RunServiceMethod(service => service.CreateSubtask(subtask));
        }
        /// <summary>
        /// Сразу начать выполнять проверку правил без создания запроса
        /// </summary>
        /// <param name="sessionId">Id сессии</param>
        /// <param name="subtaskId">Id созданной ранее подзадачи</param>
        public async Task<int> ProcessSubtaskAsync(int sessionId, int subtaskId)
        {
            await _appServerProxy.RunServiceMethod(async service => await service.ProcessSubtaskAsync(sessionId, subtaskId).ConfigureAwait(false)).ConfigureAwait(false);
            // Returns the id it was given; the server call yields no value here.
            return subtaskId;
        }
        public int ProcessSubtask(int sessionId, int subtaskId)
        {
            _appServerProxy.RunServiceMethod(service => service.ProcessSubtask(sessionId, subtaskId));
            return subtaskId;
        }

        /// <summary>
        /// Сразу начать выполнять проверку правил без создания запроса
        /// </summary>
        /// <param name="subtaskId">Id созданной ранее подзадачи</param>
        /// <param name="sessionId">Id сессии</param>
        public async Task<CheckRulesRequestStatus> RunSubtask(int subtaskId, int sessionId)
        {
            // Starting the subtask sits outside the try, so a failure here propagates to the
            // caller instead of becoming Failed.
            await _appServerProxy.RunServiceMethod(async service => await service.ProcessSubtaskAsync(sessionId, subtaskId).ConfigureAwait(false)).ConfigureAwait(false);

            var timeoutInSeconds = _commonConfig.RuleCheckTimeoutInSeconds;
            try
            {
                var startTime = DateTime.Now;
                while (DateTime.Now - startTime < TimeSpan.FromSeconds(timeoutInSeconds))
                {
                    var task = await _appServerProxy.RunServiceMethod(async service => await service.GetTaskInfoAsync(subtaskId).ConfigureAwait(false)).ConfigureAwait(false);
                    // A missing task or one with Id 0 counts as finished and is reported as
                    // Completed; the task's outcome is not inspected.
                    if (task == null || task.Id == 0)
                    {
                        return CheckRulesRequestStatus.Completed;
                    }
                    await System.Threading.Tasks.Task.Delay(ServerCheckPeriodInMilliSeconds).ConfigureAwait(false);
                }
                // Reached only when the timeout passes with the task still present: the task is
                // cancelled and the result is Failed.
                await _appServerProxy.RunServiceMethod(async service => await service.CancelTaskWithCheckAsync(sessionId, subtaskId).ConfigureAwait(false)).ConfigureAwait(false);
                return CheckRulesRequestStatus.Failed;
            }
            catch (Exception exc)
            {
                // Errors while polling or cancelling are logged and mapped to Failed.
                ApplicationLogger.WriteExceptionToLog(exc);
                return CheckRulesRequestStatus.Failed;
            }
        }
    }

}
