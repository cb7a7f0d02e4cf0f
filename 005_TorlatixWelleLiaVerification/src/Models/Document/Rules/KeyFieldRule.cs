using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Built when two or more sections name a key field; its fields are the key names.
    /// </summary>
    [Serializable]
    public class KeyFieldRule : SimpleRule {
        public KeyFieldRule() {
            Type = RuleType.KeyFields;
        }
    }
}
