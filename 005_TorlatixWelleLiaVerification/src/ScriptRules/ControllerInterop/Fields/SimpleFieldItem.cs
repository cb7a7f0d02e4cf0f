/*
 * Keeps verification state for simple fields: IsVerified lives on the field value, while
 * NeedVerification lives on the field definition. Both setters call SetChanged.
 */
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public abstract class SimpleFieldItem : BaseFieldItem
    {
        protected SimpleField CurrentSimpleField => CurrentField as SimpleField;

        protected SimpleFieldItem(FieldCreationParams creationParams) : base(creationParams)
        {

        }

        public override bool IsVerified
        {
            // Reads as false until a field value exists.
            get => CurrentFieldValue?.IsVerified ?? false;
            set
            {
                // Creates the field value on first write so the flag has somewhere to be stored.
                var fieldValue = CurrentFieldValue ?? CreateFieldValue();
                fieldValue.IsVerified = value;
                SetChanged();
            }
        }

        public override bool NeedVerification
        {
            get => CurrentSimpleField.NeedVerification;
            set
            {
                // Changes the field definition itself, so it applies whatever the current value
                // is.
                CurrentSimpleField.NeedVerification = value;
                SetChanged();
            }
        }
    }
}
