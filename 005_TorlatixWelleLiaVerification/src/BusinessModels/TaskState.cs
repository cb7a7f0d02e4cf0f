/*
 * Task state codes run from Creation at 0 through Delayed at 4.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public enum TaskState
    {
        Creation = 0,
        Waiting = 1,
        InProcess = 2,
        Completed = 3,
        Delayed = 4
    }
}
