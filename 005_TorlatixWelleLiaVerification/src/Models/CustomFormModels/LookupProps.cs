using System;

namespace Torlatix.WelleLia.Verification.Models.CustomFormModels
{
    /// <summary>
    /// The database rule a lookup button runs, by its name and the field it is defined on.
    /// </summary>
    public class LookupProps : IEquatable<LookupProps>
    {
        public string RuleName { get; set; }

        public string RuleNodeRef { get; set; }

        public bool Equals(LookupProps other)
        {
            return other != null && string.Equals(RuleName, other.RuleName) && string.Equals(RuleNodeRef, other.RuleNodeRef);
        }

        public override bool Equals(object obj)
        {
            return obj != null && obj.GetType() == GetType() && Equals((LookupProps) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((RuleName != null ? RuleName.GetHashCode() : 0) * 397) ^ (RuleNodeRef != null ? RuleNodeRef.GetHashCode() : 0);
            }
        }
    }
}
