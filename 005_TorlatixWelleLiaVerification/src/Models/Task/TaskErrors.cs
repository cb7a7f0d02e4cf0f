namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// Errors of a task's batch; None is the default.
    /// </summary>
    public enum TaskErrors
    {
        None = 0
    }
}
