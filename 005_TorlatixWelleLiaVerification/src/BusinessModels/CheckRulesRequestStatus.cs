namespace Torlatix.WelleLia.Verification.BusinessModels
{
    /// <summary>
    /// критерии проверки
    /// </summary>
    public enum CheckRulesRequestStatus
    {
        /// <summary>
        /// Failed means processing ended but some nodes or checks failed; Completed means all of
        /// them succeeded.
        /// </summary>
        Unknown = -1, // неизвестно
        Pending = 0, // в очереди обработки узлов
        InProcess = 1, // в процессе обработки узлов
        Completed = 2, // обработка успешно завершена
        Failed = 3 // обработка завершена с ошибкой. Некоторые из узлов или проверек не были обработаны успешно
    }
}
