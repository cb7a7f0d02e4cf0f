using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Rules {
    /// <summary>
    /// Names a dataset and one of its columns that an AllowedValueRule can draw its allowed values
    /// from.
    /// </summary>
    [Serializable]
    public class ExternalSource {
        /// <summary>
        /// Dataset name.
        /// </summary>
        public string DatasetName {
            get;
            set;
        }

        /// <summary>
        /// Dataset column name.
        /// </summary>
        public string DatasetColumn {
            get;
            set;
        }
    }
}
