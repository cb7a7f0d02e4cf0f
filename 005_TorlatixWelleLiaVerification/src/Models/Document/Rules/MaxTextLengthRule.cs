/*
 * Carries a MaxLength limit, which starts at zero, and sets Type to MaxTextLength, which
 * RuleBase.IsSyntheticRule reports as synthetic.
 */
using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {

    [Serializable]
    public class MaxTextLengthRule : SimpleRule {
        public MaxTextLengthRule() {
            Type = RuleType.MaxTextLength;
        }

        /// <summary>
        /// Max length
        /// </summary>
        public int MaxLength {
            get;
            set;
        }       
    }
}
