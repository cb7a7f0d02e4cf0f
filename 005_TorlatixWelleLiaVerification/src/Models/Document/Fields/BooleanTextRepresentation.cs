using System;

namespace Torlatix.WelleLia.Verification.Models.Document.Fields {
    /// <summary>
    /// Maps the two states of a yes/no field to text and back.
    /// </summary>
    [Serializable]
    public class BooleanTextRepresentation {
        /// <summary>
        /// Text what true state should have.
        /// </summary>
        public string SelectedText {
            get;
            set;
        }
        
        /// <summary>
        /// Text what false state should have.
        /// </summary>
        public string NotSelectedText {
            get;
            set;
        }
    
        /// <summary>
        /// Conversion mode used to get a boolean value from text of value.
        /// </summary>
        public BooleanToStringConversion BooleanToStringConversion {
            get;
            set;
        }
    }
}
