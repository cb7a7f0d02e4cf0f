namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public interface IFieldItemFactory
    {
        /// <summary>
        /// Creates the script field item class declared for creationParams.FieldType.
        /// </summary>
        BaseFieldItem CreateFieldItem(FieldCreationParams creationParams);
    }
}
