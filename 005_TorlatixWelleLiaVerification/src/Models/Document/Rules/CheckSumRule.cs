/*
 * A SimpleRule carrying the CheckSum settings: three flags and two double values, ComparingValue
 * and Precision. Its constructor sets Type to CheckSum, the number RuleConverter reads back to
 * tell the rule kinds apart.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Settings of the template's CheckSumRule.
    /// </summary>
    [Serializable]
    public class CheckSumRule : SimpleRule {
        public CheckSumRule() {
            Type = RuleType.CheckSum;
        }

        public bool CompareWithNumber {
            get;
            set;
        }

        public bool CanVerifyFields {
            get;
            set;
        }

        public bool NonzeroItems {
            get;
            set;
        }

        public double ComparingValue {
            get;
            set;
        }

        public double Precision {
            get;
            set;
        }
    }
}
