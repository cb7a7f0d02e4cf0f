/*
 * Records the operator context of a document as XML attributes: user, role, session, task,
 * workstation and a timestamp. It gives value equality over the identifying attributes.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	public class OperatorInfo: IEquatable<OperatorInfo>
	{
		/// <summary>
		/// Numeric ids start at -1, so an unset id reads as -1 rather than 0.
		/// </summary>
		public OperatorInfo()
		{
			UserId = -1;
			RoleId = -1;
			SessionId = -1;
			TaskId = -1;
		}
		[XmlAttribute]
		public int UserId { get; set; }

		[XmlAttribute]
		public string UserName { get; set; }

		[XmlAttribute]
		public int RoleId { get; set; }

		[XmlAttribute]
		public int SessionId { get; set; }

		[XmlAttribute]
		public int TaskId { get; set; }

		[XmlAttribute]
		public string Workstation { get; set; }

		[XmlAttribute]
		public DateTime DateTime { get; set; }

    public bool Equals(OperatorInfo other)
    {
      if (other == null) {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      // DateTime is not part of the comparison. Two records that differ only in their timestamp
      // are therefore equal.
      return UserId == other.UserId && string.Equals(UserName, other.UserName) && RoleId == other.RoleId && SessionId == other.SessionId && TaskId == other.TaskId && string.Equals(Workstation, other.Workstation);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      // The exact type check keeps subclass instances from matching through this overload.
      return obj.GetType() == GetType() && Equals((OperatorInfo) obj);
    }

    public override int GetHashCode()
    {
      // DateTime is left out here as it is in Equals, so records with equal ids but different
      // timestamps still hash alike. The hash starts from UserId and mixes in the rest by
      // multiplying by 397 and XORing.
      unchecked // Overflow is fine, just wrap
      {
        var hashCode = UserId;
        hashCode = (hashCode * 397) ^ (UserName?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ RoleId;
        hashCode = (hashCode * 397) ^ SessionId;
        hashCode = (hashCode * 397) ^ TaskId;
        hashCode = (hashCode * 397) ^ (Workstation?.GetHashCode() ?? 0);
        return hashCode;
      }
    }
	}
}
