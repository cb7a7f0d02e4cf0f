using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// A template script rule; its fields are ScriptRuleFields.
    /// </summary>
    [Serializable]
    public class ScriptRule : SimpleRule {
        public ScriptRule() {
            Type = RuleType.Script;
        }
    }
}
