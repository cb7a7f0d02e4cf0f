using System;
using System.Linq;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Checks field values against a data source of the template and may fill fields from the
    /// found record.
    /// </summary>
    [Serializable]
    public class DatabaseCheckRule : RuleBase {
        public DatabaseCheckRule() {
            Type = RuleType.DataBaseCheck;
        }

        public DatabaseCheckRuleField[] Fields {
            get;
            set;
        }

        public bool IgnoreIfAllFieldsEmpty {
            get;
            set;
        }

        public string DataSourceName {
            get;
            set;
        }

        /// <summary>
        /// The field that receives the id of the found record, if the rule has one.
        /// </summary>
        public DatabaseCheckRuleField RecordField {
            get {
                return Fields?.FirstOrDefault(f => f != null && f.IsRecordField);
            }
        }

        public bool HasRecordField {
            get {
                return RecordField != null;
            }
        }
    }
}
