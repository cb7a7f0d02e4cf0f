/*
 * Exposes a boolean document field to scripts as a field item. Reads fall back to false when the
 * field has no value yet, and writes create the value on first use and mark the field as changed.
 */
using System;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
  /// <summary>
  /// Логическое поле
  /// </summary>
  [DocumentFieldType(typeof(BooleanField))]
  public class CheckFieldItem : SimpleFieldItem
  {
    private BooleanField CurrentBooleanField => CurrentField as BooleanField;
    private BooleanFieldValue CurrentBooleanFieldValue => CurrentFieldValue as BooleanFieldValue;

    /// <summary>
    /// Базовое логическое поле
    /// </summary>
    /// <param name="creationParams"></param>
    public CheckFieldItem(FieldCreationParams creationParams) : base(creationParams)
    {
      // The base constructor sets `CurrentField`; the `as` cast yields null for any non-boolean
      // field, so a wrong field type fails here with an ArgumentException naming `UniqueId`.
      if (CurrentBooleanField == null)
      {
        throw new ArgumentException(WrongItemTypeMessage, nameof(creationParams.UniqueId));
      }
    }

    /// <summary>
    /// Строковое представление
    /// </summary>
    /// <exception cref="ScriptRuleException"></exception>
    public override string Text
    {
      // `GetText` receives the possibly null value, so the field decides the text for an unset
      // checkbox.
      get => CurrentBooleanField.GetText(CurrentBooleanFieldValue);
      set => throw new ScriptRuleException(
        new NotSupportedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules
          .NotImplementedInCurrentVersion), "IField.set_Text(String _text)");
    }

    /// <summary>
    /// Значение
    /// </summary>
    public override object Value
    {
      get
      {
        return CurrentBooleanFieldValue?.Value ?? false;
      }

      set
      {
        // Read-only is checked first, so a rejected write never creates a field value.
        CheckReadOnly("IField.set_Value(Object _value)");
        
        // Only a real bool is taken as given; any other input, including null or a string, becomes
        // true. Example: false gives false, "no" gives true.
        var newValue = !(value is bool valueBool) || valueBool;
        if (CurrentBooleanFieldValue == null)
        {
          // The next line assumes `CreateFieldValue` has made the boolean value it writes to.
          CreateFieldValue();
        }
        
        CurrentBooleanFieldValue.Value = newValue;
        SetChanged();
      }
    }
  }
}
