using System;

namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Task information service model
    /// </summary>
    public class Task : IEquatable<Task>
    {
        /// <summary>
        /// This is the flag bit for an attached packet XML. WasPreprocessedForWeb tests it in
        /// Flags.
        /// </summary>
        const int TaskHasAttachedDocumentsXml = 0x1000;

        /// <summary>
        /// Task ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Project ID
        /// </summary>
        public int ProjectId { get; set; }

        /// <summary>
        /// Batch type ID
        /// </summary>
        public int BatchTypeId { get; set; }

        /// <summary>
        /// Batch ID
        /// </summary>
        public int BatchId { get; set; }

        /// <summary>
        /// Task priority
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// Task status
        /// </summary>
        public uint Status { get; set; }

        /// <summary>
        /// Task creation time
        /// </summary>
        public long CreationTime { get; set; }

        /// <summary>
        /// Task modification time
        /// </summary>
        public long ModificationTime { get; set; }

        /// <summary>
        /// Comment for the task
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Station type
        /// </summary>
        public int StageType { get; set; }

        /// <summary>
        /// ID of a user who owned the task on the previous station
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Task flags
        /// </summary>
        public int Flags { get; set; }

        /// <summary>
        /// ID of a user who created the task
        /// </summary>
        public int CreatorId { get; set; }

        /// <summary>
        /// Batch name
        /// </summary>
        public string BatchName { get; set; }

        /// <summary>
        /// External ID of the station
        /// </summary>
        public int StageExternalId { get; set; }

        /// <summary>
        /// True if the task was preprocessed and an XML packet with revision images available
        /// </summary>
        /// <remarks>
        /// Only tasks preprocessed on the server are available for verification.
        /// </remarks>
        public bool WasPreprocessedForWeb => ( Flags & TaskHasAttachedDocumentsXml ) == TaskHasAttachedDocumentsXml;

        /// <summary>
        /// Registration properties of the task
        /// </summary>
        public RegistrationProperty[] RegistrationProperties { get; set; }

        /// <summary>
        /// True if the task status allows opening and a packet XML is attached to the task.
        /// </summary>
        public bool CanBeOpened
        {
            // Opening needs both a status of 1 or 4 and the preprocessed flag. Any other status
            // returns false before the flag is checked.
            get
            {
                // Status is unsigned, so the values are compared as uint literals.
                if( Status != 1u && Status != 4u ) {
                    return false;
                }

                return WasPreprocessedForWeb;
            }
        }

        /// <summary>
        /// Only these five station type values allow verification. Any other StageType returns
        /// false.
        /// </summary>
        public bool CanBeOpenedForVerification => StageType == (int)ProcessingStageType.Verification ||
            StageType == (int)ProcessingStageType.Exceptions ||
            StageType == (int)ProcessingStageType.BatchIntegrity ||
            StageType == (int)ProcessingStageType.ExportConfirmation ||
            StageType == (int)ProcessingStageType.DocumentAssembly;

        /// <summary>
        /// RegistrationProperties is not compared. Tasks that differ only in registration
        /// properties are equal.
        /// </summary>
        public bool Equals( Task other )
        {
            if( other == null ) {
                return false;
            }
            if( ReferenceEquals( this, other ) ) {
                return true;
            }

            // Creation and modification times are part of equality, so any change to a task makes
            // it unequal to its earlier copy.
            return
                Id == other.Id &&
                ProjectId == other.ProjectId &&
                BatchTypeId == other.BatchTypeId &&
                BatchId == other.BatchId &&
                Priority == other.Priority &&
                Status == other.Status &&
                CreationTime == other.CreationTime &&
                ModificationTime == other.ModificationTime &&
                string.Equals( Comment, other.Comment ) &&
                StageType == other.StageType &&
                UserId == other.UserId &&
                Flags == other.Flags &&
                CreatorId == other.CreatorId &&
                string.Equals( BatchName, other.BatchName ) &&
                StageExternalId == other.StageExternalId;
        }

        public override bool Equals( object obj )
        {
            if( obj == null ) {
                return false;
            }
            if( ReferenceEquals( this, obj ) ) {
                return true;
            }
            // Only an exact runtime type match is compared field by field.
            return obj.GetType() == GetType() && Equals( (Task)obj );
        }

        public override int GetHashCode()
        {
            unchecked {
                var hashCode = Id;
                hashCode = (hashCode * 397) ^ ProjectId;
                hashCode = (hashCode * 397) ^ BatchTypeId;
                hashCode = (hashCode * 397) ^ BatchId;
                hashCode = (hashCode * 397) ^ Priority;
                // Status is cast to int, and values above int.MaxValue wrap to negative without
                // effect on the result, since the code is unchecked.
                hashCode = (hashCode * 397) ^ (int)Status;
                // The long times go through GetHashCode, which folds both 32-bit halves into one
                // int.
                hashCode = (hashCode * 397) ^ CreationTime.GetHashCode();
                hashCode = (hashCode * 397) ^ ModificationTime.GetHashCode();
                hashCode = (hashCode * 397) ^ (Comment?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ StageType;
                hashCode = (hashCode * 397) ^ UserId;
                hashCode = (hashCode * 397) ^ Flags;
                hashCode = (hashCode * 397) ^ CreatorId;
                hashCode = (hashCode * 397) ^ (BatchName?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ StageExternalId;
                return hashCode;
            }
        }
    }
}
