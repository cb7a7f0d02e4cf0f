/*
 * Describes one work queue for display: its name, the stage type and stage ids it covers, its
 * highest task priority and three task counts, all settable. The display properties are recomputed
 * from those values on each read: the stage type picks an image path, and the priority text stays
 * empty while the queue has no formed tasks. Equality and hashing compare every stored value, with
 * StageIds compared by content.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic.Serializers;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Utils;

namespace Torlatix.WelleLia.Verification.Models
{
	public sealed class QueueProperties : IEquatable<QueueProperties>
	{
		public string QueueName { get; set; }

		public string QueueImageUrl
		{
			get
			{
				// Each listed stage type maps to a relative image path; any other value gives an
				// empty string, which QueueImageVisible turns into false.
				switch (StageType)
				{
					case ProcessingStageType.DocumentAssembly:
						return "Content/Images/DocumentAssemblyStage.png";
					case ProcessingStageType.DataVerification:
						return "Content/Images/DataVerificationStage.png";
					case ProcessingStageType.Verification:
						return "Content/Images/VerificationStage.png";
					case ProcessingStageType.BatchIntegrity:
						return "Content/Images/BatchIntegrityStage.png";
					case ProcessingStageType.ExportConfirmation:
						return "Content/Images/ExportConfirmationStage.png";
					case ProcessingStageType.Exceptions:
						return "Content/Images/ExceptionsStage.png";
					default:
						return string.Empty;
				}
			}
		}

		public bool QueueImageVisible
		{
			get { return !string.IsNullOrEmpty(QueueImageUrl); }
		}

		public int[] StageIds { get; set; }
		public ProcessingStageType StageType { get; set; }

		/// <summary>
		/// The enum's numeric value as text, not its name.
		/// </summary>
		public string StageTypeString { get { return ((int) StageType).ToString(); } }

		public string StageIdsString
		{
			get { return StageIdSerializer.StageIdsToString(StageIds); }
		}

		/// <summary>
		/// Only formed tasks count here; a queue with personal or postponed tasks but no formed
		/// ones reports false.
		/// </summary>
		public bool QueueHasTasks { get { return FormedTaskCount > 0; } }

		public TaskPriority MaxPriority { get; set; }

		public string MaxPriorityString
		{
			// Empty whenever FormedTaskCount is zero or less, whatever MaxPriority holds.
			get { return FormedTaskCount <= 0 ? string.Empty : MaxPriority.GetPriorityName(); }
		}

		public int PersonalTaskCount { get; set; }
		public int FormedTaskCount { get; set; }
		public int PostponedTaskCount { get; set; }

		public bool Equals(QueueProperties other)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (ReferenceEquals(this, other)) { return true; }
			// StageIds match when they are the same reference, which includes both null, or when
			// both are non-null with the same elements in the same order; null against an empty
			// array is unequal.
			return string.Equals(QueueName, other.QueueName) && (ReferenceEquals(StageIds, other.StageIds) || (StageIds != null && other.StageIds != null && StageIds.SequenceEqual(other.StageIds))) && StageType == other.StageType && MaxPriority == other.MaxPriority && PersonalTaskCount == other.PersonalTaskCount && FormedTaskCount == other.FormedTaskCount && PostponedTaskCount == other.PostponedTaskCount;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null)) { return false; }
			if (ReferenceEquals(this, obj)) { return true; }
			return obj is QueueProperties && Equals((QueueProperties)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Every hashed field is settable, so changing one while the object is a hash key
				// loses it. For StageIds, {2, 5} contributes (0*31+2)*31+5 = 67, and null and an
				// empty array both contribute 0.
				int hashCode = (QueueName != null ? QueueName.GetHashCode() : 0);
				// The hash uses the StageIds contents, as Equals does.
				hashCode = (hashCode*397) ^ (StageIds != null ? StageIds.Aggregate(0, (h, id) => unchecked(h*31 + id)) : 0);
				hashCode = (hashCode*397) ^ (int) StageType;
				hashCode = (hashCode*397) ^ (int) MaxPriority;
				hashCode = (hashCode*397) ^ PersonalTaskCount;
				hashCode = (hashCode*397) ^ FormedTaskCount;
				hashCode = (hashCode*397) ^ PostponedTaskCount;
				return hashCode;
			}
		}
	}
}
