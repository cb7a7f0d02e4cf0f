/*
 * A SimpleRule with MergeFields settings: a Separator string and the IncludeSeparator flag. Its
 * constructor sets Type to CompareFields's sibling value MergeFields for RuleConverter.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Settings of the template's MergeFieldsRule.
    /// </summary>
    [Serializable]
    public class MergeFieldsRule : SimpleRule {
        public MergeFieldsRule() {
            Type = RuleType.MergeFields;
        }

        public bool IncludeSeparator {
            get;
            set;
        }

        public string Separator {
            get;
            set;
        }
    }
}
