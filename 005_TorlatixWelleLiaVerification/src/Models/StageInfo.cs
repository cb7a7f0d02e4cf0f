/*
 * A stage id, name and sending stage id with value equality over all three, two null names
 * counting as equal. The hash folds them in order with 397, so Id 1, a null Name and
 * SendingStageId 2 give (1*397*397) ^ 2 = 157611.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models
{
	public sealed class StageInfo : IEquatable<StageInfo>
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public int SendingStageId { get; set; }

		public bool Equals(StageInfo other)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (ReferenceEquals(this, other)) { return true; }
			return Id == other.Id && string.Equals(Name, other.Name) &&  SendingStageId == other.SendingStageId;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null)) { return false; }
			if (ReferenceEquals(this, obj)) { return true; }
			return obj is StageInfo && Equals((StageInfo)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hashCode = Id;
				hashCode = (hashCode*397) ^ (Name != null ? Name.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ SendingStageId;
				return hashCode;
			}
		}
	}
}
