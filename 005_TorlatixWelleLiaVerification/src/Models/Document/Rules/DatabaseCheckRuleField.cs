using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// A field of a database check; Alias is the database column it is matched with.
    /// </summary>
    [Serializable]
    public class DatabaseCheckRuleField : RuleField {
        public DatabaseCheckRuleField() {
            Type = RuleFieldType.DatabaseRuleField;
        }

        /// <summary>
        /// The field holds the id of the found record.
        /// </summary>
        public bool IsRecordField {
            get;
            set;
        }

        public PasteStrategy PasteStrategy {
            get;
            set;
        }

        public bool AllowEmptyValueInDb {
            get;
            set;
        }

        public bool CheckAgainstDb {
            get;
            set;
        }

        public bool ShouldSearch {
            get;
            set;
        }

        public bool IsFuzzySearch {
            get;
            set;
        }

        public bool SearchIfFieldEmpty {
            get;
            set;
        }
    }
}
