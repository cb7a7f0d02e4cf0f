using System;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Serialized through RuleConverter, which relies on Type to choose the concrete subclass, so
    /// every subclass must set Type in its constructor.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(RuleConverter))]
    public abstract class RuleBase : IEquatable<RuleBase> {
        /// <summary>
        /// Rule id in WelleLia project.
        /// </summary>
        public int Id {
            get;
            set;
        }

        /// <summary>
        /// Name of the rule.
        /// </summary>
        public string RuleName {
            get;
            set;
        }

        /// <summary>
        /// Constant path to validated field template Id (do not depend on the removing of validators/rules).
        /// </summary>
        public string FieldIdTemplatePath {
            get;
            set;
        }

        /// <summary>
        /// Is the rule an error or warning.
        /// </summary>
        public bool IsError {
            get;
            set;
        }

        /// <summary>
        /// Indicates whether the rule is enabled.
        /// </summary>
        public bool IsEnabled {
            get;
            set;
        }

        /// <summary>
        /// Show rule name in error message.
        /// </summary>
        public bool ShowRuleNameInErrorMessage {
            get;
            set;
        }

        /// <summary>
        /// Apply condition to a rule.
        /// </summary>
        public RuleApplyCondition ApplyCondition {
            get;
            set;
        }

        /// <summary>
        /// Rule type.
        /// </summary>
        public RuleType Type {
            get;
            set;
        }

        /// <summary>
        /// Shows whether the rule is synthetic.
        /// </summary>
        public bool IsSyntheticRule {
            // True for the rule kinds listed here; any new kind of that sort has to be added to
            // this list too.
            get {
                return Type == RuleType.AllowedValue
                    || Type == RuleType.KeyFields
                    || Type == RuleType.MaxSelectValues
                    || Type == RuleType.MaxTextLength
                    || Type == RuleType.MinSelectValues
                    || Type == RuleType.RequiredTextFieldValue;
            }
        }

        /// <summary>
        /// Original rule's Id.
        /// </summary>
        public int OriginalId {
            get;
            set;
        }

        /// <summary>
        /// Field template path, followed by the original rule's Id when there is one.
        /// </summary>
        public string FullPath {
            get {
                // An OriginalId of zero or less means there is no original rule, so only the
                // template path is returned.
                if (OriginalId <= 0) {
                    return FieldIdTemplatePath;
                }
                // A backslash joins the two; for example path "F\\12" and OriginalId 7 give
                // "F\\12\\7".
                return string.Format("{0}\\{1}", FieldIdTemplatePath, OriginalId);
            }
        }

        #region IEquatable<BaseRule>

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public bool Equals(RuleBase other) {
            if (other == null) {
                return false;
            }
            if (ReferenceEquals(this, other)) {
                return true;
            }
            // OriginalId takes no part in equality or the hash, so two rules that differ only by
            // OriginalId compare equal.
            return Id == other.Id &&
                   string.Equals(RuleName, other.RuleName) &&
                   string.Equals(FieldIdTemplatePath, other.FieldIdTemplatePath) &&
                   IsError == other.IsError &&
                   IsEnabled == other.IsEnabled &&
                   ShowRuleNameInErrorMessage == other.ShowRuleNameInErrorMessage &&
                   Equals(ApplyCondition, other.ApplyCondition) &&
                   Type == other.Type;
        }

        #endregion

        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            // Requires the exact same runtime type; fields added by subclasses are not compared.
            return obj.GetType() == GetType() && Equals((RuleBase) obj);
        }

        public override int GetHashCode() {
            unchecked {
                // Starts from Id and mixes each field with multiply-by-397 and XOR; Type is cast
                // to int. Overflow wraps inside unchecked. Must use the same fields as Equals.
                var hashCode = Id;
                hashCode = (hashCode * 397) ^ (RuleName != null ? RuleName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FieldIdTemplatePath != null ? FieldIdTemplatePath.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ IsError.GetHashCode();
                hashCode = (hashCode * 397) ^ IsEnabled.GetHashCode();
                hashCode = (hashCode * 397) ^ ShowRuleNameInErrorMessage.GetHashCode();
                hashCode = (hashCode * 397) ^ (ApplyCondition != null ? ApplyCondition.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int) Type;
                return hashCode;
            }
        }

        /// <summary>
        /// Protected so only subclasses, which set Type, can be created.
        /// </summary>
        protected RuleBase() {
        }
    }
}
