/*
 * Wraps a choice field for script rules as text-only data. The constructor rejects any field that
 * is not a ChoiceField. Text and Value both yield the names of the selected variants, and both
 * setters throw NotSupportedException.
 */
#region Using Directives
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using System;
using System.Linq;
// ReSharper disable PossibleNullReferenceException

#endregion

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    [DocumentFieldType(typeof(ChoiceField))]
    public class SelectFieldItem : SimpleFieldItem
    {
        protected ChoiceField CurrentChoiceField => CurrentField as ChoiceField;

        protected ChoiceFieldValue CurrentChoiceFieldValue => CurrentFieldValue as ChoiceFieldValue;

        public SelectFieldItem(FieldCreationParams creationParams) : base(creationParams)
        {
            if (CurrentChoiceField == null)
                throw new ArgumentException(WrongItemTypeMessage, nameof(creationParams.UniqueId));
        }

        public override string Text
        {
            // Names come out in the field's variant order, not the selection order; for example,
            // variants A, B, C with selection {C, A} give "A;C". No value gives an empty string.
            get => string.Join(";", CurrentChoiceField.Variants.Where(variant => CurrentChoiceFieldValue?.SelectedValues?.Contains(variant.UniqueId) == true).Select(variant => variant.Name));
            set => throw new ScriptRuleException(new NotSupportedException(Rules.NotImplementedInCurrentVersion), "IField.set_Text(String _text)");
        }

        public override object Value
        {
            // Value returns the same joined string as Text.
            get => Text;
            set => throw new ScriptRuleException(new NotSupportedException(Rules.NotImplementedInCurrentVersion), "IField.set_Value(Object _value)");
        }
    }
}
