/*
 * Wraps a Batch record, its processing stage and its batch type as read-only display properties.
 * Dates are stored as Windows file times and converted to local time, and priority values map to
 * icons. The expiry flags are worked out against DateTime.Now on every read, so a Batch's equality
 * and hash code can change as the clock moves. Registration parameters are copied once, in the
 * constructor.
 */
using System;
using System.Linq;

using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Utils;

namespace Torlatix.WelleLia.Verification.Models
{
	public class BatchProperties : IEquatable<BatchProperties>
	{
		#region Private fields

		/// <summary>
		/// The stage external id that marks a batch as processed; it turns off both expiry flags
		/// and enables HasDocumentResults.
		/// </summary>
		private const int ProcessedStageId = 900;

		private readonly Batch _batchInfo;
		private readonly ProcessingStage _stageInfo;
		private readonly BatchType _batchTypeInfo;

		#endregion Private fields

		#region Constructor

		public BatchProperties(Batch batchInfo, ProcessingStage stageInfo, BatchType batchTypeInfo, DateTime? lastDownloadTime)
		{
			_batchInfo = batchInfo;
			_stageInfo = stageInfo;
			_batchTypeInfo = batchTypeInfo;
			LastDownloadTime = lastDownloadTime;
			// Builds new RegistrationParameter objects from the batch's name/value pairs, so later
			// changes to batchInfo.Properties are not seen; a null list gives an empty array.
			RegParams = batchInfo.Properties?.Select(r => new RegistrationParameter { Name = r.Name, Value = r.Value }).ToArray() ?? Array.Empty<RegistrationParameter>();
		}

		#endregion Constructor

		#region Public properties

		public int Id => _batchInfo.Id;

		public string Name => _batchInfo.Name;

		public int BatchTypeId => _batchInfo.BatchTypeId;

		public string BatchTypeName => _batchTypeInfo?.Name;

		/// <summary>
		/// CreationDate holds a Windows file time (100 ns ticks since 1601 UTC), and FromFileTime
		/// returns it as local time.
		/// </summary>
		public DateTime CreationTime => DateTime.FromFileTime(_batchInfo.CreationDate);

		public string CreationTimeString => CreationTime.ToShortDateString() + " " + CreationTime.ToShortTimeString();

		public DateTime SLAStartDate => DateTime.FromFileTime(_batchInfo.SLAStartDate);

		public TaskPriority Priority => (TaskPriority)_batchInfo.Priority;

		public int ExternalStageId => _batchInfo.StageExternalId;

		/// <summary>
		/// A missing stage reads as type 0 and, on the next property, as an empty name, so neither
		/// returns null.
		/// </summary>
		public int StageType => _stageInfo?.Type ?? 0;

		public string StageName => _stageInfo == null ? string.Empty : _stageInfo.Name;

		public int DocumentCount => _batchInfo.DocumentsCount;

		public int PageCount => _batchInfo.PagesCount;

		public bool HasAttachments => _batchInfo.HasAttachments;

		public string HasAttachmentsImageUrl => HasAttachments ? NonLocalizedResources.HasAttachmentsImagePath : NonLocalizedResources.NoAttachmentsImagePath;

		public string BatchType => _batchTypeInfo?.Name;

		public RegistrationParameter[] RegParams { get; }

		public string PriorityIconUrl => TaskPriorityExtensions.GetIconUrl(Priority);

		public bool PriorityIconVisible => Priority.PriorityIconVisible();

		/// <summary>
		/// A zero SLAExpirationDate means no deadline and gives null, which keeps both expiry flags
		/// false.
		/// </summary>
		public DateTime? ExpirationDate => _batchInfo.SLAExpirationDate != default ? DateTime.FromFileTime(_batchInfo.SLAExpirationDate) : (DateTime?)null;

		/// <summary>
		/// Processed batches, at the stage with external id 900, are never reported as expired.
		/// </summary>
		public bool IsExpired => _batchInfo.StageExternalId != ProcessedStageId && ExpirationDate.HasValue && ExpirationDate.Value < DateTime.Now;

		/// <summary>
		/// True when the deadline is still ahead but fewer than ElapsedProcessingSeconds remain;
		/// for example, with a deadline of 12:00 and 3600 seconds, it is true at 11:30 and false at
		/// 10:30. It never holds together with IsExpired, and at the exact deadline both are false.
		/// </summary>
		public bool ExpireSoon => _batchInfo.StageExternalId != ProcessedStageId && ExpirationDate.HasValue && ExpirationDate.Value > DateTime.Now && ExpirationDate.Value.AddSeconds(-_batchInfo.ElapsedProcessingSeconds) < DateTime.Now;

		public string ExpirationDateString => ExpirationDate.HasValue ? ExpirationDate.Value.ToShortDateString() + " " + ExpirationDate.Value.ToShortTimeString() : string.Empty;

		/// <summary>
		/// Document results count only while the batch is at the processed stage.
		/// </summary>
		public bool HasDocumentResults => _batchInfo.StageExternalId == ProcessedStageId && _batchInfo.HasDocumentResults;

		public DateTime? LastDownloadTime { get; }

		#endregion Public properties

		#region IEquatable<BatchProperties> implementation

		/// <summary>
		/// Compares the derived values, including the clock-dependent expiry flags;
		/// LastDownloadTime, SLAStartDate and RegParams are not compared.
		/// </summary>
		public bool Equals(BatchProperties other)
		{
			if (other == null) return false;
			return ReferenceEquals(this, other) || (Equals(Id, other.Id) && Equals(Name, other.Name) && Equals(BatchTypeId, other.BatchTypeId) && Equals(BatchTypeName, other.BatchTypeName) && Equals(CreationTime, other.CreationTime) && Equals(Priority, other.Priority) && Equals(ExternalStageId, other.ExternalStageId) && Equals(StageType, other.StageType) && Equals(StageName, other.StageName) && Equals(DocumentCount, other.DocumentCount) && Equals(PageCount, other.PageCount) && Equals(HasAttachments, other.HasAttachments) && Equals(BatchType, other.BatchType) && Equals(ExpirationDate, other.ExpirationDate) && Equals(IsExpired, other.IsExpired) && Equals(ExpireSoon, other.ExpireSoon) && Equals(HasDocumentResults, other.HasDocumentResults));
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Requires the exact same runtime type before the typed comparison.
			return ReferenceEquals(this, obj) || (obj.GetType() == this.GetType() && Equals((BatchProperties)obj));
		}

		public override int GetHashCode()
		{
			// Multiplying by 397 overflows on purpose and wraps silently here.
			unchecked
			{
				var hashCode = Id.GetHashCode();
				hashCode = (hashCode * 397) ^ (Name?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ BatchTypeId.GetHashCode();
				hashCode = (hashCode * 397) ^ (BatchTypeName?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ CreationTime.GetHashCode();
				hashCode = (hashCode * 397) ^ Priority.GetHashCode();
				hashCode = (hashCode * 397) ^ ExternalStageId.GetHashCode();
				hashCode = (hashCode * 397) ^ StageType.GetHashCode();
				// StageName never returns null, so no null check is needed.
				hashCode = (hashCode * 397) ^ StageName.GetHashCode();
				hashCode = (hashCode * 397) ^ DocumentCount.GetHashCode();
				hashCode = (hashCode * 397) ^ PageCount.GetHashCode();
				hashCode = (hashCode * 397) ^ HasAttachments.GetHashCode();
				hashCode = (hashCode * 397) ^ (BatchType?.GetHashCode() ?? 0);
				hashCode = (hashCode * 397) ^ IsExpired.GetHashCode();
				hashCode = (hashCode * 397) ^ ExpireSoon.GetHashCode();
				hashCode = (hashCode * 397) ^ HasDocumentResults.GetHashCode();
				return hashCode;
			}
		}

		#endregion IEquatable<BatchProperties> implementation
	}
}
