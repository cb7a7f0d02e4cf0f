using System;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
    /// <summary>
    /// A task could not be handed to the operator; ErrorType tells why.
    /// </summary>
    public class TaskGetException : Exception
    {
        public TaskGetException(TaskGetErrors errorType, int projectId, int roleId, int taskId)
            : base(errorType.ToString())
        {
            ErrorType = errorType;
            ProjectId = projectId;
            RoleId = roleId;
            TaskId = taskId;
        }

        public TaskGetErrors ErrorType { get; }

        public int ProjectId { get; }

        public int RoleId { get; }

        public int TaskId { get; }
    }
}
