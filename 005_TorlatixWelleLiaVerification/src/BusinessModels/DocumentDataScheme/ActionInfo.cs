/*
 * Records who did an action and when, as XML attributes in the urn:docData namespace. It gives
 * value equality over all four attributes, so two records with the same data are equal and hash
 * alike.
 */
using System;
using System.Xml.Serialization;

namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme
{
	[Serializable]
	[XmlType(Namespace = "urn:docData")]
	public class ActionInfo: IEquatable<ActionInfo>
	{
		[XmlAttribute]
		public string UserName { get; set; }

		[XmlAttribute]
    public string FullUserName { get; set; }

    [XmlAttribute]
		public string ComputerName { get; set; }

		[XmlAttribute]
		public DateTime Time { get; set; }

    public bool Equals(ActionInfo other)
    {
      if (other == null) {
        return false;
      }

      if (ReferenceEquals(this, other))
      {
        return true;
      }

      // Time is compared with ==, which looks only at ticks, so the same instant stored with a
      // different DateTimeKind still counts as equal.
      return string.Equals(UserName, other.UserName) && string.Equals(FullUserName, other.FullUserName) && string.Equals(ComputerName, other.ComputerName) && Time == other.Time;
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

      // The exact type check means a derived instance never equals a base instance through this
      // overload, even with identical attributes.
      return obj.GetType() == GetType() && Equals((ActionInfo) obj);
    }

    public override int GetHashCode()
    {
      // DateTime hashing also ignores Kind, which matches the tick-only comparison in Equals.
      unchecked // Overflow is fine, just wrap
      {
        var hashCode = UserName?.GetHashCode() ?? 0;
        hashCode = (hashCode * 397) ^ (FullUserName?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ (ComputerName?.GetHashCode() ?? 0);
        hashCode = (hashCode * 397) ^ Time.GetHashCode();
        return hashCode;
      }
    }
	}
}
