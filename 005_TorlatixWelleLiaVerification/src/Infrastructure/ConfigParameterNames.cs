namespace Torlatix.WelleLia.Verification.Infrastructure
{
    /// <summary>
    /// Names of appSettings keys read outside CommonConfig.
    /// </summary>
    public static class ConfigParameterNames
    {
        /// <summary>
        /// Timeout of Task/GetTask, read by AsyncConfigurableTimeoutAttribute.
        /// </summary>
        public const string AsyncTimeout_Task_GetTask = nameof(AsyncTimeout_Task_GetTask);
    }
}
