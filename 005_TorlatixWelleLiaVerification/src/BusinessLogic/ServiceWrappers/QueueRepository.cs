/*
 * Fetches the queues that a session can use in a project through the application server proxy. It
 * can also pick the name of the first such queue whose Id is in a given list of stage ids.
 * GetQueueNameAsync builds on GetAvailableQueuesAsync, and both return early without calling the
 * service when an id is below 1.
 */
using System.Linq;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
    public class QueueRepository: IQueueRepository
    {

        private readonly IApplicationServer _appServerProxy;

        public QueueRepository(IApplicationServer appServerProxy) {

            _appServerProxy = appServerProxy;
        }

        public async Task<Queue[]> GetAvailableQueuesAsync(int sessionId, int projectId) {

            // If args are wrong ProofreadingService can not return any available queue
            if (projectId < 1 || sessionId < 1) {
                return new Queue[0];
            }

            var queues = await _appServerProxy.RunServiceMethod(async service => {

                var result = await service.GetAvailableQueuesAsync(sessionId, projectId)

                    .ConfigureAwait(false);

                // A null service reply becomes an empty array, so GetAvailableQueuesAsync never
                // returns null.
                return result ?? new Queue[0];

            }).ConfigureAwait(false);
            return queues;
        }

        public async Task<string> GetQueueNameAsync(int sessionId, int projectId, int[] stageIds) {

            // ReSharper disable once MergeConditionalExpression
            if (projectId < 1 || sessionId < 1 || stageIds == null) {
                return null;
            }

            var queues = await GetAvailableQueuesAsync(sessionId, projectId)

                .ConfigureAwait(false);

            // Matches follow the service's queue order, not the order of stageIds. For example,
            // with stageIds {4, 7} and queues with Ids 7 then 4, the name of the queue with Id 7
            // is returned. The result is null when no queue matches.
            return queues?.FirstOrDefault(x => stageIds.Contains(x.Id))?.Name;
        }
    }
}
