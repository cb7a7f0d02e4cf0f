/*
 * Adds no members; it only sets Type to MinSelectValues, which IsSyntheticRule counts as
 * synthetic.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    [Serializable]
    public class MinSelectValuesRule : SimpleRule {
        public MinSelectValuesRule() {
            Type = RuleType.MinSelectValues;
        }
    }
}
