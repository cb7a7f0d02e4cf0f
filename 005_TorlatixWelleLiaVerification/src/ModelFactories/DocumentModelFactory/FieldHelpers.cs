/*
 * Extension helpers that map template field definitions to the input types and boolean text
 * settings of the document model.
 */
using System.Linq;

using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;

public static class FieldHelpers
{
    /// <summary>
    /// Chooses an input type from the field's basic data type. A missing type, or a type other than
    /// DateTime, Number or Currency, gives Text.
    /// </summary>
    public static TextFieldType MapTextFieldType(this FieldValueDef valueDef)
    {
        if(valueDef.BasicValueInfo?.Type is { } type)
        {
            // Read only for typed fields; a DateTime field with no format object falls back to
            // a date-time input.
            var dateTimeFormat = valueDef.DateTimeFormat;

            switch(type)
            {
                case FieldDataType.DateTime:
                    // With no format records the field stays full date-time. Otherwise the flags
                    // are combined across all records, so one record with a date and another with
                    // a time also give DateTime.
                    if(dateTimeFormat?.RecordFormat == null)
                        return TextFieldType.DateTime;
                    var includeDate = dateTimeFormat.RecordFormat.Any(format => format.IncludeDate);
                    var includeTime = dateTimeFormat.RecordFormat.Any(format => format.IncludeTime);
                    if(includeDate && includeTime)
                        return TextFieldType.DateTime;
                    // Neither flag set also ends up as Time.
                    if(!includeDate)
                        return TextFieldType.Time;
                    return TextFieldType.Date;

                case FieldDataType.Number:
                    return TextFieldType.Number;

                case FieldDataType.Currency:
                    return TextFieldType.Currency;

            }
        }
        return TextFieldType.Text;
    }

    /// <summary>
    /// Copies the boolean format across, defaulting the conversion to YesNo when no format exists.
    /// The enum value is converted by its number, so both enums must keep matching values. ValueDef
    /// must not be null.
    /// </summary>
    public static BooleanTextRepresentation CreateBooleanTextRepresentation(FieldDef fieldDef)
    {
        return new BooleanTextRepresentation
        {
            BooleanToStringConversion = (Models.Document.Fields.BooleanToStringConversion)((int?)fieldDef.ValueDef.BooleanFormat?.BooleanToStringConversion ?? (int)BusinessModels.TemplateScheme.BooleanToStringConversion.YesNo),
            SelectedText = fieldDef.ValueDef.BooleanFormat?.SelectedText,
            NotSelectedText = fieldDef.ValueDef.BooleanFormat?.NotSelectedText,
        };
    }
}
