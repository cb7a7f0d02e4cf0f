/*
 * Answers script queries about the current stage and task by loading them from the application
 * server on first use and keeping them in caches passed in from outside, so instances sharing
 * those caches reuse one load. Project and task ids are copied from the request at construction;
 * stage data is keyed by external stage id and task data by task id.
 */
using System.Linq;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
	public class StageInfo : IStageInfo
	{
		private readonly IApplicationServer _applicationServer;
		private readonly int                _projectId;
		private readonly int                _taskId;
		private readonly int                _batchTypeId;
		private readonly int                _stageExternalId;
		private readonly IScriptCacheStorage<int, ProcessingStage> _stagesCache;
		private readonly IScriptCacheStorage<int, BusinessModels.ServiceModels.Task> _tasksCache;

		public StageInfo(IApplicationServer applicationServer, RequestInfo requestInfo, int batchTypeId, int stageExternalId, 
			IScriptCacheStorage<int, ProcessingStage> stagesCache, IScriptCacheStorage<int, BusinessModels.ServiceModels.Task> tasksCache)
		{
			_applicationServer = applicationServer;
			_projectId         = requestInfo.ProjectId;
			_taskId            = requestInfo.TaskId;
			_batchTypeId       = batchTypeId;
			_stageExternalId   = stageExternalId;
			_stagesCache       = stagesCache;
			_tasksCache        = tasksCache;
		}

		private ProcessingStage Stage
		{
			get
			{
				if (!_stagesCache.ContainsKey(_stageExternalId))
				{
					// A miss loads every processing stage of the project's batch type in one call
					// and keeps the first stage for each external id, leaving entries already
					// cached untouched.
					var stages = _applicationServer.RunServiceMethod(
						service => service.GetProcessingStages(_projectId, _batchTypeId, -1, null))
						.GroupBy(stage => stage.ExternalId);
					foreach (var g in stages)
					{
						if (!_stagesCache.ContainsKey(g.Key))
						{
							_stagesCache.Add(g.Key, g.First());
						}
					}
					if (!_stagesCache.ContainsKey(_stageExternalId))
					{
						// An id the server does not return is cached as an empty ProcessingStage,
						// so later reads skip the server and StageId and StageName give whatever a
						// new ProcessingStage holds.
						_stagesCache.Add(_stageExternalId, new ProcessingStage());
					}
				}

				return _stagesCache[_stageExternalId];
			}
		}

		private BusinessModels.ServiceModels.Task Task
		{
			get
			{
				if (!_tasksCache.ContainsKey(_taskId))
				{
					// The task info is cached exactly as the server returns it, and TaskId then
					// reads the id from that object.
					_tasksCache.Add(_taskId, _applicationServer.RunServiceMethod(
						service => service.GetTaskInfo(_taskId)));
				}

				return _tasksCache[_taskId];
			}
		}

		public int StageId
		{
			get { return Stage.Id; }
		}

		public string StageName
		{
			get { return Stage.Name; }
		}

		public int TaskId
		{
			get { return Task.Id; }
		}

		/// <summary>
		/// The task's user id, not the session user read by UserSessionInfo.PrincipalId.
		/// </summary>
		public int PrincipalId
		{
			get { return Task.UserId; }
		}
	}
}
