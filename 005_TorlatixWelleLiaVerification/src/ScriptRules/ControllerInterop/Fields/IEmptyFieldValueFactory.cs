using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public interface IEmptyFieldValueFactory
    {
        /// <summary>
        /// Creates an empty value for a text, boolean or choice field; null for other fields.
        /// </summary>
        FieldValue CreateFieldValue(FieldBase field);
    }
}
