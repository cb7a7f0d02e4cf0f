using System;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields {
    /// <summary>
    /// Values of a choice field, held as selected indexes.
    /// </summary>
    [Serializable]
    public class ChoiceFieldValue : FieldValue {
        /// <summary>
        /// Array containing all selected indexes values.
        /// </summary>
        public int[] SelectedValues {
            get;
            set;
        }
    }
}
