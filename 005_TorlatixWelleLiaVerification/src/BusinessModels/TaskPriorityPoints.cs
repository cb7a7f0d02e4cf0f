namespace Torlatix.WelleLia.Verification.BusinessModels
{
    /// <summary>
    /// Bounds of the priority scale: a priority may be set up to Express either way.
    /// </summary>
    public enum TaskPriorityPoints
    {
        Express = TaskPriority.ExtraHigh
    }
}
