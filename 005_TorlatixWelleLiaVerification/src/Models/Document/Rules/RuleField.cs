using System;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// A field a rule works on. Serialized through RuleFieldConverter, which picks the class by
    /// Type, so every subclass sets Type in its constructor.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(RuleFieldConverter))]
    public class RuleField {
        public RuleField() {
            Type = RuleFieldType.RegularRuleField;
        }

        /// <summary>
        /// Name of the field inside the rule.
        /// </summary>
        public string Alias {
            get;
            set;
        }

        /// <summary>
        /// Template id path of the field.
        /// </summary>
        public string FieldIdPath {
            get;
            set;
        }

        public RuleFieldType Type {
            get;
            set;
        }
    }
}
