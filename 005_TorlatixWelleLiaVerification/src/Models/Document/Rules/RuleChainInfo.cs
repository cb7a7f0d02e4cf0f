using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {

    /// <summary>
    /// Rule chain info (if rule included in a rule chain).
    /// </summary>
    [Serializable]
    public class RuleChainInfo {
        /// <summary>
        /// Rule chain id.
        /// </summary>
        public int RuleChainId {
            get;
            set;
        }

        /// <summary>
        /// Rule chain name.
        /// </summary>
        public string RuleChainName {
            get;
            set;
        }

        /// <summary>
        /// Rule position inside rule chain.
        /// </summary>
        public int Position {
            get;
            set;
        }
    }
}
