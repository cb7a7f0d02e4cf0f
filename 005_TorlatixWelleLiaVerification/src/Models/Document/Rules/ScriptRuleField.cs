using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    [Serializable]
    public class ScriptRuleField : RuleField {
        public ScriptRuleField() {
            Type = RuleFieldType.ScriptRuleField;
        }

        /// <summary>
        /// The script may read the field but not change it.
        /// </summary>
        public bool IsReadOnly {
            get;
            set;
        }
    }
}
