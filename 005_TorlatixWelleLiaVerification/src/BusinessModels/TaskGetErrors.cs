using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
    /// <summary>
    /// Serialized as names, not numbers, so renaming a member changes the JSON that clients get.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TaskGetErrors
    {
        /// <summary>
        /// Пустая задача. Такое бывает, когда задачи в очереди закончились, но в задании остались документы
        /// </summary>
        EmptyTask,

        /// <summary>
        /// пользователь пытается получить задачу, над которой не может работать
        /// </summary>
        TaskNotAllowed,

        /// <summary>
        /// у пользователя нет задач в очереди
        /// </summary>
        NoTasksInQueue,


        /// <summary>
        /// задачи, вывод на которые запрещён
        /// </summary>
        CantBeOpenedOnVerification,

        /// <summary>
        /// задачи, вывод на которые запрещён, так его документы не прошли препроцессинг
        /// </summary>
        WasntPreprocessedForWeb,

        /// <summary>
        /// задачи, которые содержли сет документов
        /// </summary>
        ContainstDocumentSet
    }
}
