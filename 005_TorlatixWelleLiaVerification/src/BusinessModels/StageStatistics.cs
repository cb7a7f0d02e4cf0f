/*
 * Tallies one stage's tasks, personal tasks and highest task priority. The parameterless
 * constructor zeroes both counts and sets the priority to TaskPriority.Invalid. The id overload
 * chains to it before setting Id.
 */
using Torlatix.WelleLia.Verification.Extensions;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public sealed class StageStatistics
    {
        public StageStatistics()
        {
            this.MaxTaskPriority = TaskPriority.Invalid;
            this.TaskCount = 0;
            this.PersonalTaskCount = 0;
        }

        public StageStatistics(int stageId) : this()
        {
            this.Id = stageId;
        }

        public int Id { get; set; }

        public int TaskCount { get; set; }

        public int PersonalTaskCount { get; set; }

        public TaskPriority MaxTaskPriority { get; set; }
    }
}
