/*
 * Declares a factory that creates a FieldValue for a given field.
 */
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
  public interface IEmptyFieldValueFactory
  {
    FieldValue CreateFieldValue(FieldBase field);
  }
}
