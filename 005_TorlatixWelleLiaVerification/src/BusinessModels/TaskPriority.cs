namespace Torlatix.WelleLia.Verification.BusinessModels
{
    // Значение здесь отличается от значения в FC Server в целях согласованности с интерфейсом
    public enum TaskPriority
    {
        /// <summary>
        /// Ordered so that higher means more urgent; Invalid at -3 sits below every real priority.
        /// </summary>
        ExtraHigh = 3,
        Highest = 2,
        High = 1,
        Normal = 0,
        Low = -1,
        Lowest = -2,
        Invalid = -3,
        // A task at normal priority shows no priority mark.
        None = Normal
    }
}
