/*
 * Builds document view-model fields from two inputs: a service-side data element (a Field, Table
 * or TableRow) and its template definition (FieldDef). Each public Create method checks its input
 * and then calls one of the FillBaseParams overloads. These allocate the result, give it a
 * UniqueId and compute its id, template and name paths from the prefixes passed in. The Create
 * method then adds settings specific to the field type. Fields and choice variants all draw
 * UniqueIds from one instance counter, so the numbers depend on the order of calls on the same
 * FieldCreators. Custom scripts come from the template text or are read from disk.
 */
namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;

    using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
    using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
    using Torlatix.WelleLia.Verification.Models.Document;
    using Torlatix.WelleLia.Verification.Models.Document.Fields;

    using FieldType = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.FieldType;

    public class FieldCreators : IFieldCreators
    {
        private const string ErrorWrongValueField = "No expected value in field";
        /// <summary>
        /// Per-instance counter behind every UniqueId handed out here; it starts at 0 and is
        /// pre-incremented, so the first id is 1.
        /// </summary>
        private int _fieldsNumerator;

        public FieldBase CreatePictureField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            // Picture fields get only the base parameters; IsReadOnly on the service field forces
            // read-only even if the template allows editing.
            return FillBaseParams<PictureField>(serviceField, fieldTemplate, prefixes, isInstance, serviceField.IsReadOnly);
        }

        public FieldBase CreateTextField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            var result = FillBaseParams<TextField>(serviceField, fieldTemplate, prefixes, isInstance, serviceField.IsReadOnly);

            var textValue = serviceField.TextValue;
            // Without a TextValue the field keeps only base parameters, so verification flags,
            // text type, IsRequired and the other text settings stay at their defaults.
            if (textValue == null)
            {
                return result;
            }

            result.NeedDoubleVerification = textValue.NeedDoubleVerification;
            result.NeedVerification        = textValue.NeedVerification;

            result.IsSummaryPart = fieldTemplate.IsSummary;
            result.TextType = FieldHelpers.MapTextFieldType(fieldTemplate.ValueDef);
            // A field is required unless the template explicitly allows empty; a missing ValueDef
            // or BasicValueInfo counts as required.
            result.IsRequired = !(fieldTemplate.ValueDef?.BasicValueInfo?.CanBeEmpty ?? false);
            // Tri-state value: true when a normalization format exists, otherwise null rather than
            // false.
            result.HasDateTimeNormalizationFormat = fieldTemplate.ValueDef?.DateTimeNormalizationFormat != null ? true : (bool?)null;
            result.ValidatorId = -1;

            return result;
        }

        public FieldBase CreateBooleanField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            var result = FillBaseParams<BooleanField>(serviceField, fieldTemplate, prefixes, isInstance, serviceField.IsReadOnly);

            var booleanFieldDescriptor = serviceField.BooleanValue;
            if (booleanFieldDescriptor == null)
            {
                return result;
            }

            result.NeedDoubleVerification = booleanFieldDescriptor.NeedDoubleVerification;
            result.NeedVerification = booleanFieldDescriptor.NeedVerification;

            result.IsSummaryPart = fieldTemplate.IsSummary;

            result.TextRepresentation = FieldHelpers.CreateBooleanTextRepresentation(fieldTemplate);

            return result;
        }

        public FieldBase CreateRepeatableField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            // Repeatable fields are always built as non-instances, so the id keeps its sign and
            // the element's own name is appended to the name path.
            return FillBaseParams<RepeatableField>(serviceField, fieldTemplate, prefixes, false, serviceField.IsReadOnly);
        }

        public FieldBase CreateTableRow(BusinessModels.DocumentDataScheme.TableRow row, FieldDef fieldTemplate, FieldIdPrefixes prefixes)
        {
            if (row == null)
            {
                throw new ArgumentNullException("row");
            }

            // Uses the id-based overload because a table row has no name or hidden flag. With
            // isInstance true and a non-blank id prefix, the row id is negated in the id path, and
            // the template path is just the prefix.
            var result = FillBaseParams<Models.Document.Fields.TableRow>(row.Id, fieldTemplate, prefixes.FieldIdPrefix, prefixes.FieldIdTemplatePathPrefix, isInstance: true);
            result.FieldNamePath = GetFieldNamePath(prefixes.FieldNamePrefix, null);
            result.TableBlockId = RegionUtils.ParseRegionId(row.TableBlockId);
            result.RowNumber = row.RowNumber;
            result.IsVisible = fieldTemplate.IsVisible;
            // Overrides the MaxRegions copied from the template. ShouldBeMatched was already
            // computed from the template value, so this assignment does not change it.
            result.MaxRegions = 0;
            result.Name = fieldTemplate.Name;

            return result;
        }

        public FieldBase CreateTable(Table table, FieldDef fieldTemplate, FieldIdPrefixes prefixes)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table");
            }

            // No forcedReadonly is passed, so a table is read-only only when its template says so.
            var result = FillBaseParams<RepeatableGroup>(table, fieldTemplate, prefixes, false);
            result.HasTableLayout = true;

            // Only a template of type Table yields FieldType.Table; any other template type
            // becomes RepeatableGroup.
            result.FieldType = fieldTemplate.Type == FieldType.Table
                ? Models.Document.Fields.FieldType.Table
                : Models.Document.Fields.FieldType.RepeatableGroup;

            return result;
        }

        public FieldBase CreateSectionGroup(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            var result = FillBaseParams<RepeatableGroup>(serviceField, fieldTemplate, prefixes, false, serviceField.IsReadOnly);
            result.FieldType = Models.Document.Fields.FieldType.SectionsGroup;
            return result;
        }

        public FieldBase CreateSection(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            // A null template also ends here, because "as" yields null, so it raises
            // InvalidOperationException rather than ArgumentNullException.
            var sectionDef = fieldTemplate as SectionDef;
            if (sectionDef == null)
            {
                throw new InvalidOperationException("not section def");
            }

            // For an instance section the name prefix is blanked. Since instances also pass a null
            // name, GetFieldNamePath returns null for its FieldNamePath.
            var sectionPrefixes = new FieldIdPrefixes
            {
                FieldIdPrefix = prefixes.FieldIdPrefix,
                FieldNamePrefix = isInstance ? string.Empty : prefixes.FieldNamePrefix,
                FieldIdTemplatePathPrefix = prefixes.FieldIdTemplatePathPrefix
            };

            var result = FillBaseParams<Section>(serviceField, fieldTemplate, sectionPrefixes, isInstance, serviceField.IsReadOnly);
            // PageIds stays null when the field has no Pages or Page list.
            result.PageIds = serviceField.Pages?.Page?.Select(p => p.Id).ToArray();
            result.IsFlexible = sectionDef.IsFlexible;
            return result;
        }

        public FieldBase CreateChoiceField(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            var result = FillBaseParams<ChoiceField>(serviceField, fieldTemplate, prefixes, isInstance, serviceField.IsReadOnly);

            var choiceFieldDescriptor = serviceField.ChoiceValue;
            if (choiceFieldDescriptor == null)
            {
                return result;
            }

            // A flag is set if the choice itself or any child's boolean value requires it; "==
            // true" turns a missing Children list into false.
            result.NeedDoubleVerification = choiceFieldDescriptor.NeedDoubleVerification || serviceField.Children?.Field?.Any(x => x.BooleanValue?.NeedDoubleVerification == true) == true;
            result.NeedVerification        = choiceFieldDescriptor.NeedVerification || serviceField.Children?.Field?.Any(x => x.BooleanValue?.NeedVerification == true) == true;

            result.IsSummaryPart = fieldTemplate.IsSummary;
            result.MinSelectedCount = choiceFieldDescriptor.MinSelectedCount;
            result.MaxSelectedCount = choiceFieldDescriptor.MaxSelectedCount;
            // Each child is paired with the template child of the same Id, and children with no
            // match are dropped. Only matched children consume a UniqueId. If the choice got id 5
            // and two of three children match, the variants get 6 and 7.
            result.Variants = serviceField.Children?.Field?.Select(bf =>
                {
                    var templateField = fieldTemplate.Field?.FirstOrDefault(ft => ft.Id == bf.Id);
                    return templateField == null
                        ? null
                        : new ChoiceVariant { Caption = templateField.Caption, Name = bf.Name, OriginalId = bf.Id, UniqueId = ++_fieldsNumerator, LocalizationKey = templateField.LocalizationKey };
                }).Where(f => f != null).ToArray();

            return result;
        }

        public FieldBase CreateGroup(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            return FillBaseParams<FieldContainer>(serviceField, fieldTemplate, prefixes, isInstance, serviceField.IsReadOnly);
        }

        public FieldBase CreateRepeatableGroup(Field serviceField, FieldDef fieldTemplate, FieldIdPrefixes prefixes)
        {
            if (serviceField == null)
            {
                throw new ArgumentNullException("serviceField");
            }

            var result = FillBaseParams<RepeatableGroup>(serviceField, fieldTemplate, prefixes, false, serviceField.IsReadOnly);
            // Table layout is on when the template asks for it or its type is Table.
            result.HasTableLayout = fieldTemplate.HasTableLayout || fieldTemplate.Type == FieldType.Table;
            return result;
        }

        /// <summary>
        /// Overload for named form elements: it runs the id-based overload, then adds the name, the
        /// name path and visibility from the element itself.
        /// </summary>
        private T FillBaseParams<T>(IFormElement formElement, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance, bool forcedReadonly = false) where T : FieldBase, new()
        {
            var result = FillBaseParams<T>(formElement.Id, fieldTemplate, prefixes.FieldIdPrefix, prefixes.FieldIdTemplatePathPrefix, isInstance, forcedReadonly);

            result.Name = formElement.Name;
            // An instance does not append its own name. With prefix "Invoice" and name "Total", a
            // non-instance gets "Invoice\Total" and an instance gets "Invoice".
            result.FieldNamePath = GetFieldNamePath(prefixes.FieldNamePrefix, isInstance ? null : formElement.Name);

            // A hidden element stays hidden even when the template marks it visible.
            result.IsVisible = fieldTemplate.IsVisible && !formElement.IsHidden;

            return result;
        }


        /// <summary>
        /// Core overload shared by all creators. It throws on a null template before any property
        /// is read, so callers may use the template freely after calling it.
        /// </summary>
        private T FillBaseParams<T>(int id, FieldDef fieldTemplate, string fieldIdPathPrefix, string fieldIdTemplatePathPrefix, bool isInstance, bool forcedReadonly = false) where T : FieldBase, new()
        {
            if (fieldTemplate == null)
            {
                throw new ArgumentNullException("fieldTemplate");
            }

            var result = new T { UniqueId = ++_fieldsNumerator, OriginalId = id };
            result.FieldIdPath = GetFieldIdPath(fieldIdPathPrefix, id, isInstance);
            result.FieldIdTemplatePath = GetFieldIdTemplatePath(fieldIdTemplatePathPrefix, id, isInstance);
            result.Caption = fieldTemplate.Caption;
            result.IsReadonly = fieldTemplate.ReadOnly || forcedReadonly;
            result.IsSegment = fieldTemplate.IsSegment;
            result.MaxRegions = fieldTemplate.MaxRegions;
            result.LocalizationKey = fieldTemplate.LocalizationKey;        
            result.CustomScript = GetWebCustomAction(fieldTemplate);
            result.IsExportable = fieldTemplate.IsExportable;
            result.IsIndexed = fieldTemplate.IsIndexed;

            // Matching is only requested when the template permits regions; MaxRegions 0 forces
            // false.
            result.ShouldBeMatched = fieldTemplate.MaxRegions != 0 && fieldTemplate.ShouldBeMatched;
            // Defaults to false when ValueDef or BasicValueInfo is missing.
            result.TreatErrorsAsWarnings = fieldTemplate.ValueDef?.BasicValueInfo?.TreatErrorsAsWarnings ?? false;
            return result;
        }

        /// <summary>
        /// With a blank prefix the bare id is returned unsigned even for instances. Otherwise, with
        /// prefix "3\8" and id 7, an instance gets "3\8\-7" and a non-instance gets "3\8\7". Id 0
        /// reads the same either way.
        /// </summary>
        private static string GetFieldIdPath(string fieldIdPrefix, int id, bool isInstance)
        {
            if (string.IsNullOrWhiteSpace(fieldIdPrefix))
            {
                return id.ToString();
            }

            var normalId = (isInstance ? -id : id).ToString();
            return $"{fieldIdPrefix}\\{normalId}";
        }

        private static string GetFieldIdTemplatePath(string fieldIdPrefix, int id, bool isInstance)
        {
            if (string.IsNullOrWhiteSpace(fieldIdPrefix))
            {
                return id.ToString();
            }

            // Every instance of one template shares the prefix as its template path, while
            // non-instances append their own id.
            return isInstance ? fieldIdPrefix : $"{fieldIdPrefix}\\{id}";
        }

        /// <summary>
        /// Returns the name unchanged (possibly null) for a blank prefix, the prefix alone for an
        /// empty name, and otherwise joins them with a backslash.
        /// </summary>
        private static string GetFieldNamePath(string fieldNamePrefix, string name)
        {  
            if (string.IsNullOrWhiteSpace(fieldNamePrefix))
            {
                return name;
            }

            if (string.IsNullOrEmpty(name))
            {
                return fieldNamePrefix;
            }

            return $"{fieldNamePrefix}\\{name}";
        }

        /// <summary>
        /// Checks run in order. A Group named "PurchaseOrder" always reads a bundled script under
        /// the application path, whatever its WebCustomActionDef says, and File.ReadAllText throws
        /// if that file is absent. Next, a missing or disabled definition yields an empty string.
        /// After that, an external reference is tried, and all remaining cases return the stored
        /// source.
        /// </summary>
        public static string GetWebCustomAction(FieldDef fieldTemplate)
        {
            if (fieldTemplate.Type == FieldType.Group && fieldTemplate.Name == "PurchaseOrder")
            {
                return File.ReadAllText(HttpRuntime.AppDomainAppPath + "\\Scripts\\CustomScripts\\POMatching\\dist\\customScript_pomatching.js");
            }
            else if (fieldTemplate.WebCustomActionDef == null || !fieldTemplate.WebCustomActionDef.IsEnabled)
            {
                return string.Empty;
            }
            else if (fieldTemplate.WebCustomActionDef?.ScriptSourceCode?.StartsWith("useExternal:") == true)
            {
                // Strips the marker, then surrounding spaces, tabs, quotes and line breaks, so
                // useExternal: 'custom.js' becomes custom.js.
                var script_src = fieldTemplate.WebCustomActionDef.ScriptSourceCode.Substring("useExternal:".Length).Trim(' ', '\t', '\"', '\'', '\r', '\n');
                if (File.Exists(script_src))
                {
                    return File.ReadAllText(script_src);
                }
            }

            // Also reached when an external file does not exist, in which case the text is
            // returned with its useExternal: marker; the source may be null.
            return fieldTemplate.WebCustomActionDef.ScriptSourceCode;
        }
    }
}
