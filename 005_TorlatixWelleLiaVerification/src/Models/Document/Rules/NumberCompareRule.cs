/*
 * A SimpleRule with one NumberCompare setting, RecognizeCopecks; its constructor sets Type to
 * NumberCompare, the number RuleConverter reads back.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Settings of the template's NumberCompareRule.
    /// </summary>
    [Serializable]
    public class NumberCompareRule : SimpleRule {
        public NumberCompareRule() {
            Type = RuleType.NumberCompare;
        }

        public bool RecognizeCopecks {
            get;
            set;
        }
    }
}
