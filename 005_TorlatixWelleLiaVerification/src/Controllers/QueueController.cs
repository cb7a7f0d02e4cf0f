/*
 * Builds the JSON list of task queues that the current user can work with in a given project and
 * role. The project and role pair is checked by the state manager before any queue is fetched, and
 * a bad pair throws. Queues from the repository are filtered and then grouped by stage type and by
 * parent name (or their own name when there is no parent). Each group becomes one summary entry. A
 * synthetic "any queue" entry always comes first and carries totals taken from all the groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using NLog;

namespace Torlatix.WelleLia.Verification.Controllers
{
	[WelleLiaAuthorize]
	[AllowTestingAccess]
	// ReSharper disable once UnusedMember.Global
	[SessionStateAttribute(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public sealed class QueueController : WelleLiaController
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		private readonly IQueueRepository _queueRepository;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;
		private readonly IStateManager _stateManager;

		public QueueController(
			IQueueRepository queueRepository,
			IVerificationAuthInfoStorage authInfoStorage,
			IStateManager stateManager
		)
		{
			_queueRepository = queueRepository;
			_authInfoStorage = authInfoStorage;
			_stateManager = stateManager;
		}

		[HttpGet]
		[JsonHandleError]
		public async Task<JsonResult> GetQueues(int projectId, int roleId)
		{
			Logger.Debug("QueuController/GetQueues started");

			// The check runs before the repository call, so an invalid pair never reaches the
			// queue fetch; the exception message names both parameters.
			if (!await _stateManager.CheckProjectAndRoleValidAsync(projectId, roleId, _authInfoStorage.User.Id).ConfigureAwait(false))
			{
				throw new ArgumentException(
					String.Format(GlobalResources.ParameterWrong,
						nameof(projectId) + " " +
						nameof(roleId)
					)
				);
			}

			Logger.Debug("QueuController/GetQueues CheckProjectAndRoleValidAsync Completed");

			// The "any" entry is built with null queues, so it gets only a name and a stage type.
			// Its counts are filled in later, and only when at least one group survives the
			// filter.
			List<QueueProperties> queues = new List<QueueProperties>
			{
				CreateQueueProperties(GlobalResources.AnyQueueName, ProcessingStageType.Any, null)
			};
			var serverQueues = await _queueRepository.GetAvailableQueuesAsync(_authInfoStorage.CurrentRequestSessionId, projectId)
				.ConfigureAwait(false);
			// A queue is kept if it is enabled or still holds formed, postponed or user tasks.
			// Background extraction stages are dropped whatever their state. If the repository
			// returns null, filtered is also null and the grouping is skipped.
			var filtered = serverQueues?.Where(
				q => (q.IsEnabled || q.TasksCount != 0 || q.PostponedTaskCount != 0 || q.UserTasksCount != 0) &&
				q.StageType != (int)ProcessingStageType.BackgroundExtraction);

			Logger.Debug("QueuController/GetQueues GetAvailableQueuesAsync Completed");

			if (filtered != null)
			{
				// For example, two queues of stage 2 that share parent name "A" become one entry
				// named "A". That entry has their summed counts, and both of their ids go into
				// StageIds.
				var queueProps = filtered.GroupBy(
					queue => new
					{
						queue.StageType,
						Name = String.IsNullOrEmpty(queue.ParentName) ? queue.Name : queue.ParentName
					}).Select(
					g => CreateQueueProperties(g.Key.Name, g.Key.StageType, g.ToArray()))
					.ToArray();
				// This check also keeps Max from running on an empty sequence, which would throw.
				if (queueProps.Length != 0)
				{
					queues[0].FormedTaskCount = queueProps.Aggregate(0, (total, q) => total + q.FormedTaskCount);
					queues[0].PersonalTaskCount = queueProps.Aggregate(0, (total, q) => total + q.PersonalTaskCount);
					queues[0].PostponedTaskCount = queueProps.Aggregate(0, (total, q) => total + q.PostponedTaskCount);
					// The comparison uses the integer value, so the "any" entry takes the highest
					// of the group maxima.
					queues[0].MaxPriority = (TaskPriority)queueProps.Max(q => (int)q.MaxPriority);

					queues.AddRange(queueProps);
				}
			}

			return JsonTools.GetResult(queues, JsonRequestBehavior.AllowGet);
		}

		private QueueProperties CreateQueueProperties(string name, ProcessingStageType stageType, Queue[] queues)
		{
			return CreateQueueProperties(name, (int)stageType, queues);
		}

		/// <summary>
		/// Every group from GroupBy has at least one queue, so Max is safe here. For example, tasks
		/// counts of 3 and 4 give a FormedTaskCount of 7.
		/// </summary>
		private QueueProperties CreateQueueProperties(string name, int stageType, Queue[] queues)
		{
			var queueProps = new QueueProperties { QueueName = name, StageType = (ProcessingStageType)stageType };
			if (queues == null)
			{
				return queueProps;
			}
			queueProps.FormedTaskCount = queues.Aggregate(0, (total, q) => total + q.TasksCount);
			queueProps.PersonalTaskCount = queues.Aggregate(0, (total, q) => total + q.UserTasksCount);
			queueProps.StageIds = queues.Select(q => q.Id).ToArray();
			queueProps.PostponedTaskCount = queues.Aggregate(0, (total, q) => total + q.PostponedTaskCount);
			queueProps.MaxPriority = (TaskPriority)queues.Max(q => q.MaxPriority);
			return queueProps;
		}
	}
}
