using System;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Type is fixed in the constructor so JSON conversion restores this subclass.
    /// </summary>
    [Serializable]
    public class AllowedValueRule : SimpleRule {
        public AllowedValueRule() {
            Type = RuleType.AllowedValue;
        }

        /// <summary>
        /// Kind of check.
        /// </summary>
        public ValueCheckType CheckType {
            get;
            set;
        }

        /// <summary>
        /// Values (From and To).
        /// </summary>
		public string[] Values {
            get;
            set;
        }

        /// <summary>
        /// A regular expression to check the field value.
        /// </summary>
        public string RegularExpression {
            get;
            set;
        }

        /// <summary>
        /// Regular expression description.
        /// </summary>
        public string RegularExpressionDescription {
            get;
            set;
        }

        /// <summary>
        /// External source.
        /// </summary>
        public ExternalSource ExternalSource {
            get;
            set;
        }

        /// <summary>
        /// Ignore the empty value.
        /// </summary>
        public bool IgnoreEmptyValue {
            get;
            set;
        }
    }
}
