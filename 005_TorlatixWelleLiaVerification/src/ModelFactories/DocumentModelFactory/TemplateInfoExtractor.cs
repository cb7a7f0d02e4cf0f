/*
 * Walks a document template's section tree recursively and collects what later model building
 * needs: prototype definitions for every repeatable structure, and links between auto-filled
 * fields and their data sources. Extract starts ProcessField on each top-level section.
 * ProcessField passes the current name path, id-template path, enclosing repeatable path, parent
 * id and last link path down through the recursion. Inside a repeatable structure, each template
 * node becomes a prototype field with a negative id, made by CreateField or CreateRepeatableField,
 * both of which fill common properties through FillBaseParams. The validator factory is consulted
 * only for text-like simple fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using FieldType = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.FieldType;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class TemplateInfoExtractor : ITemplateInfoExtractor
    {
        private readonly IValidatorFactory _validatorFactory;

        public TemplateInfoExtractor(IValidatorFactory validatorFactory)
        {
            _validatorFactory = validatorFactory;
        }

        /// <summary>
        /// The validators collection is passed unchanged to the validator factory for each
        /// text-like simple field; the result gathers RepeatableDefs and FieldLinks.
        /// </summary>
        public TemplateExtractorResult Extract(DocumentDefinition docDefinition, ICollection<FieldValidator> validators)
        {
            var result = new TemplateExtractorResult();
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var section in docDefinition.Section)
                ProcessField(section, result, docDefinition, validators);
            return result;
        }

        /// <summary>
        /// The optional parameters carry state from the parent call. prevFieldLink is the
        /// id-template path of the nearest linked ancestor; parentPath and
        /// parentFieldIdTemplatePath are the paths to extend; prevRepeatPath names the innermost
        /// enclosing repeatable structure; parentId is the prototype id of the enclosing field
        /// inside it. Because they are passed by value, changes made here reach only this node's
        /// descendants, not its siblings.
        /// </summary>
        private void ProcessField(FieldDef fieldDef, TemplateExtractorResult templateExtractorResult,
            DocumentDefinition docDefinition, ICollection<FieldValidator> validators, string prevFieldLink = "",
            string parentPath = "", string parentFieldIdTemplatePath = "", string prevRepeatPath = "", int parentId = 0)
        {
            // The name path is built from template names and the id path from template ids. For
            // example, a field Total with id 7 under Invoice with id 3 gets "Invoice\Total" and
            // "3\7".
            var fieldNamePath = AppendFieldNamePath(parentPath, fieldDef.Name);
            var fieldIdTemplatePath = AppendFieldNamePath(parentFieldIdTemplatePath, fieldDef.Id.ToString());
            // parentId is field id in repeatable group (id is stable between copies of a complex - unlike fieldNamePath), parentFieldNamePath is full field path
            if (!string.IsNullOrEmpty(prevRepeatPath))
            {
                // This indexing throws if the path is missing, but an ancestor call always adds
                // the entry before passing prevRepeatPath down.
                var repeatableDef = templateExtractorResult.RepeatableDefs[prevRepeatPath];
                // A node that is itself repeatable, or a table, appears in the outer structure as
                // a RepeatableGroup or RepeatableField placeholder; other nodes get their normal
                // model. A null result, such as for a section, leaves the node out of the
                // prototype and keeps parentId unchanged.
                var complexField = fieldDef.IsRepeatable || fieldDef.Type == FieldType.Table
                    ? CreateRepeatableField(fieldDef, fieldNamePath, fieldIdTemplatePath)
                    : CreateField(fieldDef, fieldNamePath, fieldIdTemplatePath, docDefinition, validators);
                if (complexField != null)
                {
                    // Ids count down from the structure's root, which is -1: the first nested
                    // field gets -2, the next -3, and so on, keeping prototype ids unique and
                    // negative within one structure.
                    var minId = repeatableDef.Fields.Min(x => x.UniqueId);
                    complexField.UniqueId = minId - 1;
                    repeatableDef.Fields.Add(complexField);
                    // Records which prototype contains this one, so the structure's shape can be
                    // rebuilt from FieldsMap.
                    if (parentId != 0)
                    {
                        repeatableDef.FieldsMap.Add(new FieldMapItem
                        {
                            ChildFieldId = complexField.UniqueId,
                            ParentFieldId = parentId
                        });
                    }

                    // Descendants of this node attach to it as their parent.
                    parentId = complexField.UniqueId;
                }
            }

            // Reads as (repeatable and not a section) or a table, since && binds tighter than ||;
            // a repeatable section never starts its own structure.
            if (fieldDef.IsRepeatable && fieldDef.Type != FieldType.Section || fieldDef.Type == FieldType.Table)
            {
                // start of a repeatable structure
                var repeatableStructureDef = new RepeatableStructureDef();
                // Keyed by name path; Dictionary.Add throws if two template nodes produce the same
                // path.
                templateExtractorResult.RepeatableDefs.Add(fieldNamePath, repeatableStructureDef);

                // The root prototype comes from CreateField, so a table or table-layout group
                // becomes a TableRow, and it always gets id -1. A nested repeatable node therefore
                // exists twice: as a placeholder in the outer structure and as the root of its
                // own. Its children are collected only in the inner structure, because
                // prevRepeatPath is replaced.
                var field = CreateField(fieldDef, fieldNamePath, fieldIdTemplatePath, docDefinition, validators);
                field.UniqueId = -1;

                repeatableStructureDef.Fields.Add(field);
                parentId = -1;
                prevRepeatPath = fieldNamePath;
            }

            // Only fields auto-filled from another field's value and given a data source are
            // linked. The first node with a given id-template path wins, and later ones are
            // ignored. Each link records the nearest linked ancestor as its context, and this node
            // becomes the context for its own descendants.
            if (fieldDef.AutoFilledNodeSource == NodeSourceType.FieldValue && !string.IsNullOrEmpty(fieldDef.DataSource))
                if (!templateExtractorResult.FieldLinks.ContainsKey(fieldIdTemplatePath))
                {
                    templateExtractorResult.FieldLinks.Add(fieldIdTemplatePath, new FieldLinkInfo
                    {
                        SourcePath = fieldDef.DataSource,
                        LinkContextPath = prevFieldLink
                    });
                    prevFieldLink = fieldIdTemplatePath;
                }

            // Children of a checkmark group are not walked as fields; they become the
            // ChoiceField's variants instead.
            if (fieldDef.Type != FieldType.CheckmarkGroup && fieldDef.Field != null)
                // nested fields
                foreach (var f in fieldDef.Field)
                    ProcessField(f, templateExtractorResult, docDefinition, validators, prevFieldLink, fieldNamePath,
                        fieldIdTemplatePath, prevRepeatPath, parentId);
        }

        /// <summary>
        /// Builds the placeholder used inside an enclosing repeatable structure. Groups and tables
        /// become RepeatableGroup, with tables forced to table layout and typed Table. Simple
        /// fields and checkmark groups become RepeatableField, and other types give null.
        /// </summary>
        private FieldBase CreateRepeatableField(FieldDef fieldDef, string fieldNamePath,
            string fieldIdTemplatePath)
        {
            switch (fieldDef.Type)
            {
                case FieldType.Group:
                    var repeatableGroup = new RepeatableGroup {HasTableLayout = fieldDef.HasTableLayout};
                    return FillBaseParams(fieldDef, repeatableGroup, fieldNamePath, fieldIdTemplatePath);
                case FieldType.Table:
                    var repeatableTable = new RepeatableGroup {HasTableLayout = true, FieldType = Models.Document.Fields.FieldType.Table};
                    return FillBaseParams(fieldDef, repeatableTable, fieldNamePath, fieldIdTemplatePath);
                case FieldType.Simple:
                case FieldType.CheckmarkGroup:
                    var repeatableField = new RepeatableField();
                    return FillBaseParams(fieldDef, repeatableField, fieldNamePath, fieldIdTemplatePath);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Maps a template node type to its model. Table-layout groups and tables become TableRow,
        /// plain groups become FieldContainer, checkmark groups become ChoiceField, and simple
        /// fields are chosen by data type. Other types give null.
        /// </summary>
        private FieldBase CreateField(FieldDef fieldDef, string fieldNamePath, string fieldIdTemplatePath,
            DocumentDefinition docDefinition, ICollection<FieldValidator> validators)
        {
            switch (fieldDef.Type)
            {
                case FieldType.Group:
                    return fieldDef.HasTableLayout
                        ? CreateTableRow(fieldDef, fieldNamePath, fieldIdTemplatePath)
                        : CreateFieldGroup(fieldDef, fieldNamePath, fieldIdTemplatePath);
                case FieldType.Simple:
                    return CreateSimpleField(fieldDef, fieldNamePath, fieldIdTemplatePath, docDefinition, validators);
                case FieldType.CheckmarkGroup:
                    return CreateCheckmarkGroup(fieldDef, fieldNamePath, fieldIdTemplatePath);
                case FieldType.Table:
                    return CreateTableRow(fieldDef, fieldNamePath, fieldIdTemplatePath);
                default:
                    return null;
            }
        }

        private FieldBase CreateTableRow(FieldDef fieldDef, string fieldNamePath, string fieldIdTemplatePath)
        {
            var field = FillBaseParams(fieldDef, new TableRow(), fieldNamePath, fieldIdTemplatePath);
            field.MaxRegions = 0; // region is linked to a first-level cell, not a row
            return field;
        }

        private FieldBase CreateFieldGroup(FieldDef fieldDef, string fieldNamePath, string fieldIdTemplatePath)
        {
            var field = FillBaseParams(fieldDef, new FieldContainer(), fieldNamePath, fieldIdTemplatePath);
            return field;
        }

        /// <summary>
        /// Minimum and maximum selection counts default to 0 when the template has no choice
        /// format. Each child template becomes a variant with UniqueId 0; with no children,
        /// Variants stays null.
        /// </summary>
        private FieldBase CreateCheckmarkGroup(FieldDef fieldDef, string fieldNamePath, string fieldIdTemplatePath)
        {
            var checkmark = new ChoiceField
            {
                MinSelectedCount = fieldDef.ValueDef?.ChoiceFormat?.MinSelected ?? 0,
                MaxSelectedCount = fieldDef.ValueDef?.ChoiceFormat?.MaxSelected ?? 0,
                IsSummaryPart = fieldDef.IsSummary,
                Variants = fieldDef.Field?.Select(bfTemplate => new ChoiceVariant
                {
                    Caption = bfTemplate.Caption,
                    Name = bfTemplate.Name,
                    OriginalId = bfTemplate.Id,
                    UniqueId = 0,
                    LocalizationKey = bfTemplate.LocalizationKey
                }).ToArray()
            };
            return FillBaseParams(fieldDef, checkmark, fieldNamePath, fieldIdTemplatePath);
        }

        /// <summary>
        /// Returns null when the template lacks basic value info. Number, text, currency and
        /// date-time values all become TextField, differing only in TextType, while boolean and
        /// picture values get their own models.
        /// </summary>
        private FieldBase CreateSimpleField(FieldDef fieldDef, string fieldNamePath, string fieldIdTemplatePath,
            DocumentDefinition docDefinition, ICollection<FieldValidator> validators)
        {
            FieldBase result = null;
            if (fieldDef.ValueDef?.BasicValueInfo == null)
                return null;

            switch (fieldDef.ValueDef.BasicValueInfo.Type)
            {
                case FieldDataType.Boolean:
                    result = new BooleanField
                    {
                        TextRepresentation = FieldHelpers.CreateBooleanTextRepresentation(fieldDef)
                    };
                    break;
                case FieldDataType.Number:
                case FieldDataType.Text:
                case FieldDataType.Currency:
                case FieldDataType.DateTime:
                    var validator = _validatorFactory.Create(fieldDef, docDefinition, validators);
                    // A field is required unless the template says it may be empty, so a missing
                    // CanBeEmpty counts as required. With no validator, ValidatorId stays 0.
                    result = new TextField
                    {
                        ValidatorId = validator?.Id ?? 0,
                        TextType = FieldHelpers.MapTextFieldType(fieldDef.ValueDef),
                        IsRequired = !(fieldDef.ValueDef?.BasicValueInfo?.CanBeEmpty ?? false)
                    };
                    break;
                case FieldDataType.Picture:
                    result = new PictureField();
                    break;
            }

            // Only SimpleField subclasses carry the summary flag.
            if (result is SimpleField simpleField) simpleField.IsSummaryPart = fieldDef.IsSummary;

            return FillBaseParams(fieldDef, result, fieldNamePath, fieldIdTemplatePath);
        }

        /// <summary>
        /// Copies the properties common to every model type and returns the same instance.
        /// ShouldBeMatched is forced false when the field may have no regions, and
        /// TreatErrorsAsWarnings defaults to false without basic value info.
        /// </summary>
        private FieldBase FillBaseParams(FieldDef fieldDef, FieldBase field, string fieldNamePath,
            string fieldIdTemplatePath)
        {
            field.Name = fieldDef.Name;
            field.FieldIdTemplatePath = fieldIdTemplatePath;
            field.FieldNamePath = fieldNamePath;
            field.IsVisible = fieldDef.IsVisible;
            field.IsSegment = fieldDef.IsSegment;
            field.OriginalId = fieldDef.Id;
            field.Caption = fieldDef.Caption;
            field.IsReadonly = fieldDef.ReadOnly;
            field.MaxRegions = fieldDef.MaxRegions;
            field.LocalizationKey = fieldDef.LocalizationKey;
            field.IsExportable = fieldDef.IsExportable;
            field.IsIndexed = fieldDef.IsIndexed;
            field.CustomScript = FieldCreators.GetWebCustomAction(fieldDef);
            field.ShouldBeMatched = fieldDef.MaxRegions != 0 && fieldDef.ShouldBeMatched;
            field.TreatErrorsAsWarnings = fieldDef.ValueDef?.BasicValueInfo?.TreatErrorsAsWarnings ?? false;
            return field;
        }

        /// <summary>
        /// Returns the name alone at the top level, so top-level paths have no leading separator.
        /// </summary>
        private string AppendFieldNamePath(string fieldNamePath, string fieldName)
        {
            return !string.IsNullOrEmpty(fieldNamePath)
                ? fieldNamePath + "\\" + fieldName
                : fieldName;
        }
    }
}
