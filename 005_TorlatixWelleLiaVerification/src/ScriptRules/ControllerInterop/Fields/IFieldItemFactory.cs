/*
 * Declares a factory that builds a field item from creation parameters.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
  public interface IFieldItemFactory
  {
    BaseFieldItem CreateFieldItem(FieldCreationParams creationParams);
  }
}
