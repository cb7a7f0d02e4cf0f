using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Kind of a rule field; RuleFieldConverter reads it back as the "type" number.
    /// </summary>
    [Serializable]
    public enum RuleFieldType {
        RegularRuleField,
        DatabaseRuleField,
        ScriptRuleField
    }
}
