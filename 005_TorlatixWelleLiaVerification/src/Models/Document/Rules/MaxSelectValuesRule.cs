/*
 * Carries a MaxSelectedCount limit and sets Type to MaxSelectValues, which
 * RuleBase.IsSyntheticRule counts as synthetic.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    [Serializable]
    public class MaxSelectValuesRule : SimpleRule {
        public MaxSelectValuesRule() {
            Type = RuleType.MaxSelectValues;
        }

        /// <summary>
        /// Max selected.
        /// </summary>
        public int MaxSelectedCount {
            get;
            set;
        }
    }
}
