using System;

namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Queue
    /// </summary>
    /// <remarks>
    /// Contains additional properties than some API methods can fill.
    /// </remarks>
    public class Queue : IEquatable<Queue>
    {
        /// <summary>
        /// Queue name
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Station type
        /// </summary>
        public int StageType { get; set; }

        /// <summary>
        /// Number of tasks for the current user
        /// </summary>
        public int TasksCount { get; set; }

        /// <summary>
        /// Number of tasks for a specific user
        /// </summary>
        public int UserTasksCount { get; set; }

        /// <summary>
        /// Number of postponed tasks
        /// </summary>
        public int PostponedTaskCount { get; set; }

        /// <summary>
        /// Queue references whether the queue is activated and available to users
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Queue ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Name of the parent queue (for child queues)
        /// </summary>
        public string ParentName { get; set; }

        /// <summary>
        /// Maximum priority of a task in the queue
        /// </summary>
        public int MaxPriority { get; set; }

        /// <summary>
        /// All nine properties are compared, including the task counts. The same queue read at two
        /// moments with different counts is therefore not equal.
        /// </summary>
        public bool Equals( Queue other )
        {
            if( other == null ) {
                return false;
            }
            if( ReferenceEquals( this, other ) ) {
                return true;
            }

            // string.Equals and == on strings both compare by value and accept null on either
            // side.
            return string.Equals( Name, other.Name ) &&
                StageType == other.StageType &&
                TasksCount == other.TasksCount &&
                UserTasksCount == other.UserTasksCount &&
                PostponedTaskCount == other.PostponedTaskCount &&
                IsEnabled == other.IsEnabled &&
                Id == other.Id &&
                ParentName == other.ParentName &&
                MaxPriority == other.MaxPriority;
        }

        public override bool Equals( object obj )
        {
            if( obj == null ) {
                return false;
            }
            if( ReferenceEquals( this, obj ) ) {
                return true;
            }
            // The exact runtime type must match, so derived types never compare equal to a Queue.
            return obj.GetType() == GetType() && Equals( (Queue)obj );
        }

        /// <summary>
        /// This uses the same fields as Equals, folded with multiply-by-397 and XOR. Int fields are
        /// used directly because an int's hash is its own value.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked {
                // A null Name starts the hash at 0.
                var hashCode = (Name?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ StageType;
                hashCode = (hashCode * 397) ^ TasksCount;
                hashCode = (hashCode * 397) ^ UserTasksCount;
                hashCode = (hashCode * 397) ^ PostponedTaskCount;
                hashCode = (hashCode * 397) ^ IsEnabled.GetHashCode();
                hashCode = (hashCode * 397) ^ Id;
                hashCode = (hashCode * 397) ^ (ParentName?.GetHashCode() ?? 0 );
                hashCode = (hashCode * 397) ^ MaxPriority;
                return hashCode;
            }
        }
    }
}
