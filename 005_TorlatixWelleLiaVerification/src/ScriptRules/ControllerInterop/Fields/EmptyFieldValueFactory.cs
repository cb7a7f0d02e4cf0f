/*
 * Builds a blank value for a field definition, picking the value type from the field's type. Text
 * gets an empty string and an empty flag array, boolean gets false, and choice gets an empty
 * selection. Each value starts unverified and copies the field's unique id and type. A null field
 * or an unhandled field type yields null instead of a value.
 */
using System;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public class EmptyFieldValueFactory : IEmptyFieldValueFactory
    {
        /// <summary>
        /// Callers must handle a null result, which comes from a null field, an unhandled field
        /// type, or a choice-typed field that is not a ChoiceField.
        /// </summary>
        public FieldValue CreateFieldValue(FieldBase field)
        {
            if (field == null)
            {
                return null;
            }

            switch (field.FieldType)
            {
                case FieldType.Text:
                    return CreateTextFieldValue(field);
                case FieldType.Boolean:
                    return CreateBooleanFieldValue(field);
                case FieldType.Choice:
                    return CreateChoiceFieldValue(field);
                default:
                    return null;
            }
        }

        private FieldValue CreateTextFieldValue(FieldBase field)
        {
            return new Models.Document.Fields.TextFieldValue
            {
                FieldUniqueId = field.UniqueId,
                Value = String.Empty,
                FieldType = field.FieldType,
                IsVerified = false,
                Flags = new CharType[0]
            };
        }

        private FieldValue CreateBooleanFieldValue(FieldBase field)
        {
            return new Models.Document.Fields.BooleanFieldValue
            {
                FieldUniqueId = field.UniqueId,
                FieldType = field.FieldType,
                Value = false,
                IsVerified = false
            };
        }

        private FieldValue CreateChoiceFieldValue(FieldBase field)
        {
            // A FieldType of Choice does not by itself make the object a ChoiceField, so the cast
            // is checked and a mismatch yields null.
            if (!(field is Models.Document.Fields.ChoiceField choiceField))
            {
                return null;
            }

            var value = new Models.Document.Fields.ChoiceFieldValue
            {
                FieldUniqueId = field.UniqueId,
                FieldType = field.FieldType,
                IsVerified = false
            };

            // With null or zero variants, SelectedValues is left unassigned rather than set to an
            // empty array.
            if (choiceField.Variants != null && choiceField.Variants.Length != 0)
            {
                value.SelectedValues = new int[0];
            }

            return value;
        }
    }
}
