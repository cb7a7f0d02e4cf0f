/*
 * Conditions compare by value: two are equal when their type, field path and value arrays agree.
 * The hash is built from those same three parts, so equal conditions hash alike and can serve as
 * dictionary or set keys.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Applies a rule only while the field at FieldIdTemplatePath meets the condition.
    /// </summary>
    [Serializable]
    public class RuleApplyCondition : IEquatable<RuleApplyCondition> {
        public RuleConditionType Type {
            get;
            set;
        }

        public string[] Values {
            get;
            set;
        }

        public string FieldIdTemplatePath {
            get;
            set;
        }

        public bool Equals(RuleApplyCondition other) {
            if (other == null) {
                return false;
            }
            if (ReferenceEquals(this, other)) {
                return true;
            }
            // Values match when both refer to the same array, both are null, or both hold the same
            // strings in the same order. A null array and an empty one do not match.
            return Type == other.Type &&
                   string.Equals(FieldIdTemplatePath, other.FieldIdTemplatePath) &&
                   (Values == other.Values || (Values != null && other.Values != null && Values.SequenceEqual(other.Values)));
        }

        /// <summary>
        /// Requires the exact same runtime type, so an instance of a subclass never equals a base
        /// instance.
        /// </summary>
        public override bool Equals(object obj) {
            return obj != null && obj.GetType() == GetType() && Equals((RuleApplyCondition) obj);
        }

        public override int GetHashCode() {
            unchecked {
                var hashCode = (int) Type;
                hashCode = (hashCode * 397) ^ (FieldIdTemplatePath != null ? FieldIdTemplatePath.GetHashCode() : 0);
                // Element hashes are combined in order, so ["a","b"] and ["b","a"] usually differ,
                // in line with the order-sensitive SequenceEqual. A null array and an empty array
                // both add 0.
                hashCode = (hashCode * 397) ^ (Values != null ? Values.Aggregate(0, (hash, value) => hash * 31 + (value != null ? value.GetHashCode() : 0)) : 0);
                return hashCode;
            }
        }
    }
}
