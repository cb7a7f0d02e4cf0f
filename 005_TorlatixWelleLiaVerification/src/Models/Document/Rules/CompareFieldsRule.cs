/*
 * A SimpleRule with CompareFields settings: a sort direction kept as a plain int, and an
 * exact-compare flag. Its constructor sets Type to CompareFields.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Settings of the template's CompareFieldsRule.
    /// </summary>
    [Serializable]
    public class CompareFieldsRule : SimpleRule {
        public CompareFieldsRule() {
            Type = RuleType.CompareFields;
        }

        public int CompareSortDirection {
            get;
            set;
        }

        public bool ExactCompare {
            get;
            set;
        }
    }
}
