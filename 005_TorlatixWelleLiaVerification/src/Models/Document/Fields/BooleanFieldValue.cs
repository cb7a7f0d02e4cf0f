/*
 * Serializable field value that holds a single true or false state, which defaults to false.
 */
using System;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields {
    [Serializable]
    public class BooleanFieldValue : FieldValue {
        /// <summary>
        /// Value state.
        /// </summary>
        public bool Value {
            get;
            set;
        }
    }
}
