/*
 * Translates a document field model into the controller library's export field type, and checks
 * whether a script rule marks a field read-only. GetFieldType switches on the field kind, and for
 * text fields also on the text subtype. A repeatable field parent takes the type of its template
 * field, found through the document's repeatable definitions, and the method recurses on that
 * field. IsReadOnlyField finds the rule's entry for an exact id path and returns its flag.
 */
using System;
using System.Linq;
using TORLATIX.WelleLia;
using RunnerContext = Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Helpers
{
  public static class Helpers
  {
    /// <summary>
    /// Получить тип поля
    /// </summary>
    /// <param name="field">Поле</param>
    /// <param name="document">Документ</param>
    /// <returns>Тип поля</returns>
    public static TExportFieldType GetFieldType(this FieldBase field, Document document)
    {
      switch (field.FieldType)
      {
        case FieldType.Text:
          // If the kind is Text but the object is not a TextField, the cast yields null and
          // control breaks out to the ETFString fallback.
          var textField = field as TextField;
          if (textField != null)
            switch (textField.TextType)
            {
              case TextFieldType.Text:
                return TExportFieldType.ETFText;
              case TextFieldType.Number:
                return TExportFieldType.ETFNumber;
              case TextFieldType.Currency:
                return TExportFieldType.ETFCurrency;
              // DateTime and Date both map to ETFDate; an unlisted subtype throws.
              case TextFieldType.DateTime:
              case TextFieldType.Date:
                return TExportFieldType.ETFDate;
              case TextFieldType.Time:
                return TExportFieldType.ETFTime;
              default:
                throw new ArgumentOutOfRangeException();
            }
          break;
        case FieldType.Picture:
          return TExportFieldType.ETFPicture;
        case FieldType.Boolean:
          return TExportFieldType.ETFBoolean;
        case FieldType.Choice:
          return TExportFieldType.ETFChoice;
        case FieldType.GroupParent:
          return TExportFieldType.ETFGroup;
        case FieldType.RepeatableGroupParent:
          return TExportFieldType.ETFGroup;
        case FieldType.RepeatableFieldParent:
          // Finds the definition whose key equals the field's path ignoring case, takes its field
          // with UniqueId -1 and maps that. If definitions are absent, no key matches or no such
          // field exists, the result is ETFGroup.
          return document.RepeatableDefs?.FirstOrDefault(pair => pair.Key.Equals(field.FieldNamePath, StringComparison.OrdinalIgnoreCase)).Value?.Fields.FirstOrDefault(x => x.UniqueId == -1)
            ?.GetFieldType(document) ?? TExportFieldType.ETFGroup;
        case FieldType.Section:
          return TExportFieldType.ETFSection;
        case FieldType.Table:
          return TExportFieldType.ETFTable;
        case FieldType.SectionsGroup:
          return TExportFieldType.ETFSection;
        case FieldType.TableRow:
          return TExportFieldType.ETFTableRow;
        default:
          throw new ArgumentOutOfRangeException();
      }

      return TExportFieldType.ETFString;
    }

    /// <summary>
    /// Проверить, доступно ли поле скриптовому правилу только для чтения
    /// </summary>
    /// <param name="scriptRule">Скриптовое правило</param>
    /// <param name="fieldIdPath">Путь идентификаторов поля</param>
    /// <returns>Признак поля только для чтения</returns>
    public static bool IsReadOnlyField(this ScriptRule scriptRule, string fieldIdPath)
    {
      // Paths are compared with ==, so the match is ordinal and case-sensitive. A missing entry
      // and an entry that is not a ScriptRuleField both raise ArgumentException.
      var scriptRuleField = scriptRule.Fields.FirstOrDefault(fld => fld.FieldIdPath == fieldIdPath) as ScriptRuleField;
      if (scriptRuleField == null)
        throw new ArgumentException(@"Invalid fieldIdPath", nameof(fieldIdPath));

      return scriptRuleField.IsReadOnly;
    }
  }
}
