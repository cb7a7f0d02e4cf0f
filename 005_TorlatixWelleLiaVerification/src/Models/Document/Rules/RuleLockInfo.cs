using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {

    /// <summary>
    /// Information about which pivot put the rule into a locked state.
    /// </summary>
    [Serializable]
    public class RuleLockInfo {
        /// <summary>
        /// Rule id.
        /// </summary>
        public int RuleId {
            get;
            set;
        }

        /// <summary>
        /// Pivot id.
        /// </summary>
        public int PivotId {
            get;
            set;
        }
    }
}
