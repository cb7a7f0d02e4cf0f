using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Validators {
    /// <summary>
    /// The AM and PM designators of one language.
    /// </summary>
    [Serializable]
    public class MeridiemInfo {
        public string AMDesignator {
            get;
            set;
        }

        public string PMDesignator {
            get;
            set;
        }
    }
}
