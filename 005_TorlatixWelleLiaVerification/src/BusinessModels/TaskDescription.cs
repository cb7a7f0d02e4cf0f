/*
 * Describes one task for display: identity, stage and batch links, priority, timestamps and
 * registration parameters, plus read-only strings formatted from localized resources. The
 * five-argument constructor turns raw file-time values into DateTime and sets only Id, Priority,
 * both times and CanOpenTask. The caller sets the remaining fields. Equality and hashing cover the
 * stored fields and the clock-based PostponementTime.
 */
using System;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.Utils;


namespace Torlatix.WelleLia.Verification.BusinessModels
{
    public class TaskDescription:IEquatable<TaskDescription>
    {
        public TaskDescription()
        {
        }

        public TaskDescription(
            int id,
            int priority,
            long creationTime,
            long modificationTime,
            bool canOpenTask)
        {
            // DateTime.FromFileTime reads the value as a Windows file time and returns local time.
            // A negative value throws ArgumentOutOfRangeException.
            var creationDate = DateTime.FromFileTime(creationTime);
            var modificationDate = DateTime.FromFileTime(modificationTime);
            // The cast accepts any int, including one that matches no named TaskPriority member.
            this.Priority = (TaskPriority)priority;
            this.CreationTime = creationDate;
            this.ModificationTime = modificationDate;
            this.CanOpenTask = canOpenTask;
            this.Id = id;
        }

        public int Id { get; set; }

        public int StageId { get; set; }

        public int BatchId { get; set; }

        public TaskPriority Priority { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// ToShortDateString and ToShortTimeString follow the current culture, so this text differs
        /// between locales.
        /// </summary>
        public string CreationTimeString => $"{ this.CreationTime.ToShortDateString() } { this.CreationTime.ToShortTimeString() }";

        public DateTime CreationTime { get; set; }

        public string QueueName { get; set; }

        public string BatchName { get; set; }

        public DateTime ModificationTime { get; set; }

        public string PriorityIconUrl => this.Priority.GetIconUrl();

        public bool PriorityIconVisible => this.Priority != TaskPriority.None;

        public bool IsPersonal { get; set; }

        /// <summary>
        /// Describes how long ago the task was last modified. It is empty when ModificationTime was
        /// never set, uses the less-than-an-hour text under one hour, shows whole hours under a day
        /// and shows whole days otherwise. For 5h40m elapsed it formats 5. For 3 days 7 hours it
        /// formats 3.
        /// </summary>
        public string PostponementTime
        {
            get
            {
                if (this.ModificationTime == DateTime.MinValue)
                {
                    return string.Empty;
                }

                // A ModificationTime later than now gives a negative span, which falls into the
                // less-than-an-hour branch.
                var timespan = DateTime.Now - this.ModificationTime;
                if (timespan < TimeSpan.FromHours(1))
                {
                    return GlobalResources.LessOneHourAgo;
                }

                return timespan < TimeSpan.FromDays(1) ? 
                    string.Format(GlobalResources.HoursAgoFormat, timespan.Hours) : 
                    string.Format(GlobalResources.DaysAgoFormat, timespan.Days);
            }
        }

        public string OpenIdString => string.Format(GlobalResources.OpenTaskFormat, this.Id);

        public bool CanOpenTask { get; set; }

        public RegistrationParameter[] RegParams { get; set; }

        /// <summary>
        /// Includes PostponementTime, which is computed from the current clock, so the result for
        /// the same two instances can change as time passes. RegParams and the other computed
        /// strings are not compared.
        /// </summary>
        public bool Equals(TaskDescription other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return this.Id == other.Id && this.StageId == other.StageId && this.BatchId == other.BatchId && this.Priority == other.Priority && string.Equals(this.Comment, other.Comment) && this.CreationTime.Equals(other.CreationTime) && string.Equals(this.QueueName, other.QueueName) && string.Equals(this.BatchName, other.BatchName) && this.ModificationTime.Equals(other.ModificationTime) && this.IsPersonal == other.IsPersonal && string.Equals(this.PostponementTime, other.PostponementTime) && this.CanOpenTask == other.CanOpenTask;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((TaskDescription)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = this.Id;
                hashCode = (hashCode * 397) ^ this.StageId;
                hashCode = (hashCode * 397) ^ this.BatchId;
                hashCode = (hashCode * 397) ^ (int)this.Priority;
                hashCode = (hashCode * 397) ^ (this.Comment != null ? this.Comment.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ this.CreationTime.GetHashCode();
                hashCode = (hashCode * 397) ^ (this.QueueName != null ? this.QueueName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (this.BatchName != null ? this.BatchName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ this.ModificationTime.GetHashCode();
                hashCode = (hashCode * 397) ^ this.IsPersonal.GetHashCode();
                // PostponementTime reads DateTime.Now, so the hash of an unchanged instance can
                // differ between calls, for example once another hour has passed.
                hashCode = (hashCode * 397) ^ (this.PostponementTime != null ? this.PostponementTime.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ this.CanOpenTask.GetHashCode();
                return hashCode;
            }
        }
    }
}
