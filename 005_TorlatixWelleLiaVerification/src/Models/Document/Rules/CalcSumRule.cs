/*
 * A SimpleRule with one CalcSum flag; its constructor sets Type to CalcSum, the number
 * RuleConverter reads back.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Settings of the template's WelleLia.Rules.CalcSumRule.
    /// </summary>
    [Serializable]
    public class CalcSumRule : SimpleRule {
        public CalcSumRule() {
            Type = RuleType.CalcSum;
        }

        public bool TwoNonZeroFields {
            get;
            set;
        }
    }
}
