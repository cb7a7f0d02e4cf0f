using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// A rule over a list of fields, each given by its template id path.
    /// </summary>
    [Serializable]
    public abstract class SimpleRule : RuleBase {
        /// <summary>
        /// The longest template id path shared by all the rule's fields.
        /// </summary>
        public string MainParentPath {
            get;
            set;
        }

        public RuleField[] Fields {
            get;
            set;
        }
    }
}
