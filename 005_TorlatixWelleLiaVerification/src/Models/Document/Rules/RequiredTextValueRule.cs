/*
 * Adds no members; it only sets Type to RequiredTextFieldValue, which RuleBase.IsSyntheticRule
 * counts as synthetic.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    [Serializable]
    public class RequiredTextValueRule : SimpleRule {
        public RequiredTextValueRule() {
            Type = RuleType.RequiredTextFieldValue;
        }
    }
}
