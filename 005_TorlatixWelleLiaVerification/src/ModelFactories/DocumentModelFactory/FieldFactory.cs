/*
 * Builds the view-model field for a service field by dispatching to the matching method of the
 * injected field creators. The choice rests on the template's field type and, for simple fields,
 * on the value's data type. Null service data yields null, while a field type or data type without
 * a case throws InvalidOperationException. The isInstance flag decides whether a repeatable
 * template produces its repeatable form or a single occurrence, and it is passed on to the
 * creators that accept it.
 */
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using System;

using Table = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Table;
using TableRow = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.TableRow;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document;
using FieldType = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.FieldType;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class FieldFactory : IFieldFactory
    {
        /// <summary>
        /// Does the actual construction; this class only selects which creator method to call.
        /// </summary>
        private readonly IFieldCreators _fieldCreators;

        private const string ErrorNoValuesField = "Simple field without value";

        public FieldFactory(IFieldCreators fieldCreators)
        {
            _fieldCreators = fieldCreators;
        }

        /// <summary>
        /// Returns null when either the service field or its template is missing.
        /// </summary>
        public FieldBase Create(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (serviceField == null || fieldTemplate == null)
            {
                return null;
            }

            switch (fieldTemplate.Type)
            {
                // For Simple, Group and Section, the repeatable creator is used only when the
                // template is repeatable and the call is not for an instance. With isInstance
                // true, a repeatable template falls through to the single-occurrence creator.
                case FieldType.Simple:
                    if (fieldTemplate.IsRepeatable && !isInstance)
                    {
                        return _fieldCreators.CreateRepeatableField(serviceField, fieldTemplate, prefixes);
                    }
                    return CreateSimpleField(serviceField, fieldTemplate, prefixes, isInstance);
                case FieldType.Group:
                    if (fieldTemplate.IsRepeatable && !isInstance)
                    {
                        return _fieldCreators.CreateRepeatableGroup(serviceField, fieldTemplate, prefixes);
                    }
                    return _fieldCreators.CreateGroup(serviceField, fieldTemplate, prefixes, isInstance);
                // Checkmark groups and tables ignore IsRepeatable. Tables always go to the
                // repeatable-group creator, whatever isInstance says.
                case FieldType.CheckmarkGroup:
                    return _fieldCreators.CreateChoiceField(serviceField, fieldTemplate, prefixes, isInstance);
                case FieldType.Section:
                    if (fieldTemplate.IsRepeatable && !isInstance)
                    {
                        return _fieldCreators.CreateSectionGroup(serviceField, fieldTemplate, prefixes);
                    }
                    return _fieldCreators.CreateSection(serviceField, fieldTemplate, prefixes, isInstance);
                case FieldType.Table:
                    return _fieldCreators.CreateRepeatableGroup(serviceField, fieldTemplate, prefixes);
                default:
                    throw new InvalidOperationException(fieldTemplate.Type.ToString());
            }
        }

        /// <summary>
        /// Both table overloads return null only for missing service data; the template is not
        /// checked here and goes to the creator as given.
        /// </summary>
        public FieldBase Create(Table table, FieldDef fieldTemplate, FieldIdPrefixes prefixes)
        {
            return table == null
                ? null
                : _fieldCreators.CreateTable(table, fieldTemplate, prefixes);
        }

        public FieldBase Create(TableRow row, FieldDef fieldTemplate, FieldIdPrefixes prefixes)
        {
            return row == null
                ? null
                : _fieldCreators.CreateTableRow(row, fieldTemplate, prefixes);
        }

        /// <summary>
        /// Throws when the template has no basic value info, since the data type chosen below comes
        /// from it. Number, Text, Currency and DateTime all share the text field creator, and a
        /// data type not listed throws with the same message.
        /// </summary>
        private FieldBase CreateSimpleField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (fieldTemplate.ValueDef == null || fieldTemplate.ValueDef.BasicValueInfo == null)
            {
                throw new InvalidOperationException(ErrorNoValuesField);
            }

            switch (fieldTemplate.ValueDef.BasicValueInfo.Type)
            {
                case FieldDataType.Boolean:
                    return _fieldCreators.CreateBooleanField(serviceField, fieldTemplate, prefixes, isInstance);
                case FieldDataType.Number:
                case FieldDataType.Text:
                case FieldDataType.Currency:
                case FieldDataType.DateTime:
                    return _fieldCreators.CreateTextField(serviceField, fieldTemplate, prefixes, isInstance);
                case FieldDataType.Picture:
                    return _fieldCreators.CreatePictureField(serviceField, fieldTemplate, prefixes, isInstance);
            default:
                    throw new InvalidOperationException(ErrorNoValuesField);
            }
        }
    }
}
