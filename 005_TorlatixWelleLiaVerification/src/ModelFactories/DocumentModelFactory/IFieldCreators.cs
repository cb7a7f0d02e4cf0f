/*
 * Declares one creator per kind of document field, each turning a service-model field, table or
 * table row, plus its FieldDef template and id prefixes, into a FieldBase. The parameter shapes
 * match the three Create overloads of IFieldFactory.
 */
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Field = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Field;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using TableRow = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.TableRow;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public interface IFieldCreators
    {
        /// <summary>
        /// isInstance appears on the boolean, choice, group, picture, section and text creators;
        /// the repeatable field, repeatable group, section group, table and row creators omit it.
        /// </summary>
        FieldBase CreateBooleanField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance);
        FieldBase CreateChoiceField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance);
        FieldBase CreateGroup(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance);
        FieldBase CreatePictureField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance);
        FieldBase CreateRepeatableField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes);
        FieldBase CreateRepeatableGroup(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes);
        FieldBase CreateSection(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance);
        FieldBase CreateSectionGroup(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes);
        /// <summary>
        /// CreateTable and CreateTableRow take a Table or TableRow in place of a Field.
        /// </summary>
        FieldBase CreateTable(Table table, FieldDef fieldTemplate, FieldIdPrefixes prefixes);
        /// <summary>
        /// TableRow here is the DocumentDataScheme type through the using alias.
        /// </summary>
        FieldBase CreateTableRow(TableRow row, FieldDef fieldTemplate, FieldIdPrefixes prefixes);
        FieldBase CreateTextField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance);
    }
}
