/*
 * Builds lookup maps for a verification document from service data and template definitions:
 * field-to-parent links, region nesting and error-to-field links. BuildFieldsRegions starts a
 * recursive walk at parent id -1 with empty path prefixes. ExtractFields matches each service
 * field to its template definition by Id and asks the map creator for a model, then descends into
 * children, repeatable instances or tables by field type; tables expand into rows and row cells.
 * Every step writes into one shared FieldRegionMaps, whose FieldsMap links child to parent and
 * ReverseFieldsMap links parent to child ids. BuildErrors resolves error node references through
 * the Fields list of the maps it is given, so it works on maps already filled by field building.
 */
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document;
using error = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Error;
using field = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Field;
using fieldBase = Torlatix.WelleLia.Verification.Models.Document.Fields.FieldBase;
using fieldDef = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.FieldDef;
using fieldType = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.FieldType;
using serviceDataModel = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using serviceTemplateModel = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using table = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Table;
using Errors = Torlatix.WelleLia.Verification.Models.Document.Errors;
using Regions = Torlatix.WelleLia.Verification.Models.Document.Regions;
using Rules = Torlatix.WelleLia.Verification.Models.Document.Rules;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory {
    /// <summary>
    /// Фабрика объектов модели <see cref="FieldRegionMaps"/>.
    /// </summary>
    public class DocumentMapsBuilder : IDocumentMapsBuilder {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="errorFactory">Фабрика объектов ошибок.</param>
        /// <param name="mapCreator">Creator полей и регионов для документа.</param>
        public DocumentMapsBuilder(IErrorFactory errorFactory, IFieldMapCreator mapCreator) {
            // Both collaborators are used throughout: the error factory only by BuildErrors, the
            // map creator by every field, instance, table and row step.
            _errorFactory = errorFactory;
            _mapCreator = mapCreator;
        }

        /// <inheritdoc />
        public FieldRegionMaps BuildFieldsRegions(field[] sections, serviceTemplateModel.SectionDef[] sectionDefs, serviceTemplateModel.DocumentDefinition docDefinition) {
            // Missing input yields null rather than empty maps, so callers must handle a null
            // result.
            if (sections == null || sectionDefs == null || docDefinition == null) {
                return null;
            }
            var fieldRegionsMaps = new FieldRegionMaps();

            // Top-level fields get empty prefixes, so their id, name and template paths start from
            // nothing and nested paths are built from their parents' paths.
            var prefixes = new FieldIdPrefixes {
                FieldIdPrefix = string.Empty,
                FieldNamePrefix = string.Empty,
                FieldIdTemplatePathPrefix = string.Empty
            };
            // Parent id -1 stands for the document root; it is the same marker the hierarchy maps
            // use for items without a parent.
            fieldBase[] documentFields = ExtractFields(-1, sections, sectionDefs, fieldRegionsMaps, docDefinition, prefixes);
            if (documentFields != null) {
                var ids = new List<int>(documentFields.Length);
                foreach (fieldBase documentField in documentFields) {
                    ids.Add(documentField.UniqueId);
                    fieldRegionsMaps.FieldsMap.Add(documentField.UniqueId, new FieldMapItem { ChildFieldId = documentField.UniqueId, ParentFieldId = -1 });
                }

                // The root key -1 lists the ids of all top-level fields in the order they were
                // extracted.
                fieldRegionsMaps.ReverseFieldsMap.Add(-1, ids);
            }

            return fieldRegionsMaps;
        }

        /// <summary>
        /// Derives each region's parent from its OriginalId index path, using a stack of open
        /// ancestors over the regions sorted by OriginalId. For sorted paths [0], [0,0], [0,1],
        /// [1]: [0] is a root; [0,0] gets parent [0]; for [0,1], [0,0] is popped and [0] becomes
        /// its parent; for [1], [0,1] and [0] are popped, the stack is empty, so it becomes a root
        /// with parent -1.
        /// </summary>
        public Dictionary<int, RegionMapItem> BuildRegionHierarchy(Regions.Region[] regions) {
            if (regions == null || regions.Length == 0) {
                return null;
            }

            // The array is cloned before sorting, so the caller's array keeps its order.
            List<Regions.Region> orderedRegions = ((Regions.Region[])regions.Clone()).ToList();
            orderedRegions.Sort(Regions.Region.CompareByOriginalId);

            var regionData = new Dictionary<int, RegionMapItem>();

            var parentsStack = new Stack<Regions.Region>();
            // The first sorted region always starts as a root and seeds the stack.
            regionData.Add(orderedRegions[0].Id, new RegionMapItem { ChildRegionId = orderedRegions[0].Id, ParentRegionId = -1 });
            parentsStack.Push(orderedRegions[0]);

            for (int i = 1; i < orderedRegions.Count; i++) {
                Regions.Region supposedChild = orderedRegions[i];
                if (supposedChild == null) {
                    continue;
                }

                bool parentWasFound = false;
                // Stack entries that cannot parent the current region are popped for good, because
                // later regions in sorted order cannot fall under them either.
                while (parentsStack.Count > 0) {
                    Regions.Region supposedParent = parentsStack.Peek();
                    if (IsRegionParent(supposedParent, supposedChild)) {
                        regionData.Add(supposedChild.Id, new RegionMapItem { ChildRegionId = supposedChild.Id, ParentRegionId = supposedParent.Id });
                        parentWasFound = true;
                        break;
                    }

                    parentsStack.Pop();
                }

                // The current region is pushed whether or not a parent was found, so it can parent
                // the regions that follow it.
                parentsStack.Push(supposedChild);

                if (!parentWasFound) {
                    // Region ids are dictionary keys, so a duplicate Id makes Add throw.
                    regionData.Add(supposedChild.Id, new RegionMapItem { ChildRegionId = supposedChild.Id, ParentRegionId = -1 });
                }
            }

            return regionData;
        }

        public ErrorMaps BuildErrors(FieldRegionMaps fieldRegionMaps, error[] errors, Rules.RuleBase[] rules, serviceTemplateModel.DocumentDefinition template, serviceDataModel.Document document) {
            if (fieldRegionMaps == null) {
                throw new System.ArgumentNullException(nameof(fieldRegionMaps));
            }
            var errorMaps = new ErrorMaps();

            // ToDictionary throws if two fields share a FieldIdPath. Lookups here are
            // case-sensitive, while the focused-reference match in AddErrorFieldMapping ignores
            // case.
            Dictionary<string, int> fieldRefs = fieldRegionMaps.Fields.ToDictionary(f => f.FieldIdPath, f => f.UniqueId);


            // Assembling errors are not mapped one by one: the factory merges them into summarized
            // errors, and each result error is linked to the node references of all its source
            // errors. A null reference list counts as empty, and no focused reference is passed.
            if (document?.AssemblingErrors != null) {
                Errors.SummarizedError[] mergedErrors = _errorFactory.Create(template, document, rules);
                if (mergedErrors != null) {
                    errorMaps.Errors.AddRange(mergedErrors.Select(e => e.ResultError));
                    errorMaps.FieldErrorMap.AddRange(
                        mergedErrors.SelectMany(e =>
                            AddErrorFieldMapping(e.SourceErrors.SelectMany(se => se.DocumentNodeRef ?? new string[0]), null, fieldRefs, e.ResultError.Id)));
                }
            }

            if (errors != null) {
                foreach (error error in errors) {
                    // Null entries and unmatched-region errors produce neither an error model nor
                    // field links.
                    if (error == null || error.Type == serviceDataModel.ErrorType.UnmatchedRegionError) {
                        continue;
                    }
                    // A null model from the factory drops the error together with its field links.
                    Errors.Error errorModel = _errorFactory.Create(error, rules);
                    if (errorModel == null) {
                        continue;
                    }

                    IEnumerable<FieldErrorMapItem> fieldsErrors = AddErrorFieldMapping(error.DocumentNodeRef, error.FocusedNodeRef, fieldRefs, errorModel.Id);
                    errorMaps.Errors.Add(errorModel);
                    errorMaps.FieldErrorMap.AddRange(fieldsErrors);
                }
            }
            return errorMaps;
        }

        /// <summary>
        /// Проверяет, является ли регион supposedParent родительским регионом для supposedChild.
        /// <para>Регион считается родительским, если совпадают все порядковые номера его родительских узлов.</para>
        /// <para>Предполагается, что supposedParent и supposedChild не равен null.</para>
        /// </summary>
        /// <param name="supposedParent"></param>
        /// <param name="supposedChild"></param>
        /// <returns>true, если supposedParent является родительским регионом для supposedChild; false - в противном случае.</returns>
        private static bool IsRegionParent(Regions.Region supposedParent, Regions.Region supposedChild) {
            // A table region needs two more index levels than its child, presumably one for the
            // row and one for the cell; any other region needs one. For example, table [2] parents
            // [2,0,1], while a plain region [2] parents [2,5].
            bool isParentTable = supposedParent is Regions.TableRegion;

            if (supposedParent.OriginalId.Length + (isParentTable ? 2 : 1) != supposedChild.OriginalId.Length) {
                return false;
            }

            // A child whose path is one level longer but starts with other indices, such as [3,0]
            // under [2], is rejected.
            for (int i = 0; i < supposedParent.OriginalId.Length; i++) {
                if (supposedParent.OriginalId[i] != supposedChild.OriginalId[i]) {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Links one error to every referenced field that exists in fieldRefs. FieldOrder is the
        /// reference's position in the full list, unresolved references included: for refs
        /// ["a","x","b"] with "x" unknown, the links get orders 0 and 2. IsDefaultLink marks the
        /// reference equal to the focused reference, ignoring case.
        /// </summary>
        private static IEnumerable<FieldErrorMapItem> AddErrorFieldMapping(IEnumerable<string> documentNodeRefs, string focusedNodeRef, IDictionary<string, int> fieldRefs, int errorId) {
            var result = new List<FieldErrorMapItem>();
            if (documentNodeRefs != null) {
                // The references are materialized once so that FieldOrder can use their index.
                string[] docNodes = documentNodeRefs.ToArray();
                for (int i = 0; i < docNodes.Length; i++) {
                    string docRef = docNodes[i];
                    if (fieldRefs.ContainsKey(docRef)) {
                        result.Add(new FieldErrorMapItem {
                            FieldId = fieldRefs[docRef],
                            ErrorId = errorId,
                            FieldOrder = i,
                            IsDefaultLink = string.Equals(docRef, focusedNodeRef, System.StringComparison.OrdinalIgnoreCase)
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the created models but does not write them into FieldsMap or ReverseFieldsMap;
        /// its callers register them under the parent id.
        /// </summary>
        private fieldBase[] ExtractFields(int parentId,
            field[] serviceFields, IEnumerable<fieldDef> fieldDefs, FieldRegionMaps fieldRegionMaps,
            serviceTemplateModel.DocumentDefinition docDefinition, FieldIdPrefixes prefixes, bool parentIsRepeatable = false) {
            if (serviceFields == null || fieldDefs == null) {
                return null;
            }

            var fields = new List<fieldBase>();

            // The definitions are materialized once because they are searched again for each
            // service field.
            fieldDef[] templateFields = fieldDefs as fieldDef[] ?? fieldDefs.ToArray();
            foreach (field serviceField in serviceFields) {
                // A service field whose Id has no template definition is skipped along with its
                // whole subtree, as is one for which the creator returns null.
                fieldDef fieldDef = templateFields.FirstOrDefault(ft => ft.Id == serviceField.Id);

                if (fieldDef == null) {
                    continue;
                }
                fieldBase field = _mapCreator.CreateField(fieldRegionMaps, serviceField, parentId, docDefinition, fieldDef, prefixes, parentIsRepeatable);
                if (field == null) {
                    continue;
                }

                fields.Add(field);

                // Nested fields take their prefixes from this field's resolved paths, so the paths
                // grow one level per nesting step.
                var innerPrefixes = new FieldIdPrefixes { FieldIdPrefix = field.FieldIdPath, FieldNamePrefix = field.FieldNamePath, FieldIdTemplatePathPrefix = field.FieldIdTemplatePath };

                switch (fieldDef.Type) {
                    case fieldType.Section:
                    case fieldType.Group:
                        // Repeatable sections and groups read their content from Instances;
                        // non-repeatable ones read it from Children. Field types other than
                        // Section, Group and Simple get no nested content.
                        if (fieldDef.IsRepeatable) {
                            ExtractInstanceFields(serviceField.Instances?.Field, fieldDef, fieldRegionMaps,
                                field.UniqueId, innerPrefixes, docDefinition);
                            ExtractChildrenTables(serviceField.Instances?.Table, fieldDef, fieldRegionMaps,
                                field.UniqueId, innerPrefixes, docDefinition);
                        } else {
                            ExtractChildrenFields(serviceField.Children?.Field, fieldDef, fieldRegionMaps,
                                field.UniqueId, innerPrefixes, docDefinition);
                            ExtractChildrenTables(serviceField.Children?.Table, fieldDef, fieldRegionMaps,
                                field.UniqueId, innerPrefixes, docDefinition);
                        }
                        break;
                    case fieldType.Simple:
                        // A repeatable simple field expands into instances, but instances of a
                        // simple field get no child fields or tables.
                        if (fieldDef.IsRepeatable) {
                            ExtractInstanceFields(serviceField.Instances?.Field, fieldDef, fieldRegionMaps,
                                field.UniqueId, innerPrefixes, docDefinition);
                        }
                        break;
                }
            }

            return fields.ToArray();
        }

        /// <summary>
        /// Like ExtractFields but for tables: each table is matched to a definition by Id, and
        /// unmatched tables or tables the creator rejects are skipped.
        /// </summary>
        private fieldBase[] ExtractTables(table[] serviceFields, fieldDef[] fieldDefs, FieldRegionMaps fieldRegionMaps, FieldIdPrefixes prefixes, serviceTemplateModel.DocumentDefinition docDefinition) {
            if (serviceFields == null || fieldDefs == null) {
                return null;
            }

            var fields = new List<fieldBase>();

            foreach (table serviceField in serviceFields) {
                fieldDef fieldDef = fieldDefs.FirstOrDefault(ft => ft.Id == serviceField.Id);

                if (fieldDef == null) {
                    continue;
                }

                fieldBase field = ExtractTable(serviceField, fieldDef, fieldRegionMaps, prefixes, docDefinition);
                if (field == null) {
                    continue;
                }
                fields.Add(field);
            }

            return fields.ToArray();
        }

        private void ExtractChildrenFields(field[] fields, fieldDef fieldTemplate, FieldRegionMaps fieldRegionMaps, int parentFieldId, FieldIdPrefixes prefixes, serviceTemplateModel.DocumentDefinition docDefinition, bool parentIsInstance = false) {
            if (fields == null) {
                return;
            }

            // Child definitions come from fieldTemplate.Field. The repeatable flag passed down is
            // cleared when the parent is an instance or table row.
            fieldBase[] documentFields = ExtractFields(parentFieldId, fields, fieldTemplate.Field, fieldRegionMaps, docDefinition, prefixes, fieldTemplate.IsRepeatable && !parentIsInstance);
            if (documentFields == null) {
                return;
            }

            var ids = new List<int>(documentFields.Length);
            foreach (fieldBase documentField in documentFields) {
                ids.Add(documentField.UniqueId);
                fieldRegionMaps.FieldsMap.Add(documentField.UniqueId, new FieldMapItem { ChildFieldId = documentField.UniqueId, ParentFieldId = parentFieldId });
            }

            fieldRegionMaps.ReverseFieldsMap.Add(parentFieldId, ids);
        }

        /// <summary>
        /// Creates one model per instance under the repeatable field and records its position as
        /// ChildIndex. After the loop, the parent's ReverseFieldsMap entry lists all instance ids.
        /// </summary>
        private void ExtractInstanceFields(field[] fields, fieldDef fieldTemplate, FieldRegionMaps fieldRegionMaps, int parentFieldId, FieldIdPrefixes prefixes, serviceTemplateModel.DocumentDefinition docDefinition) {
            if (fields == null) {
                return;
            }

            var ids = new List<int>(fields.Length);
            for (int i = 0; i < fields.Length; ++i) {
                field field = fields[i];

                // Each instance copies IsSegment from its already created parent model, setting it
                // on the service field before the creator sees it.
                if (fieldRegionMaps.Fields != null && fieldRegionMaps.Fields.Count > 0) {
                    fieldBase parentField = fieldRegionMaps.Fields.Find(f => f.UniqueId == parentFieldId);
                    if (parentField != null) {
                        field.IsSegment = parentField.IsSegment;
                    }
                }

                fieldBase fieldModel = _mapCreator.CreateInstance(fieldRegionMaps, field, fieldTemplate, prefixes, i, parentFieldId);
                ids.Add(fieldModel.UniqueId);
                fieldRegionMaps.FieldsMap.Add(fieldModel.UniqueId, new FieldMapItem { ChildFieldId = fieldModel.UniqueId, ParentFieldId = parentFieldId, ChildIndex = i });

                if (fieldTemplate.Type == fieldType.Group || fieldTemplate.Type == fieldType.Section) {
                    // Instance children use the instance's own id path but keep the parent's name
                    // and template-path prefixes, so sibling instances differ only in id path.
                    var innerPrefixes = new FieldIdPrefixes { FieldIdPrefix = fieldModel.FieldIdPath, FieldNamePrefix = prefixes.FieldNamePrefix, FieldIdTemplatePathPrefix = prefixes.FieldIdTemplatePathPrefix };
                    // Children of an instance are resolved against the repeatable field's own
                    // definition, with parentIsInstance set.
                    ExtractChildrenFields(field.Children.Field, fieldTemplate, fieldRegionMaps, fieldModel.UniqueId, innerPrefixes, docDefinition, true);
                    ExtractChildrenTables(field.Children.Table, fieldTemplate, fieldRegionMaps, fieldModel.UniqueId, innerPrefixes, docDefinition);
                }
            }
            fieldRegionMaps.ReverseFieldsMap.Add(parentFieldId, ids);
        }

        /// <summary>
        /// Returns the table model even when it has no rows, in which case no rows are mapped and
        /// no ReverseFieldsMap entry is added for it.
        /// </summary>
        private fieldBase ExtractTable(table table, fieldDef fieldTemplate, FieldRegionMaps fieldRegionMaps, FieldIdPrefixes prefixes, serviceTemplateModel.DocumentDefinition docDefinition) {
            fieldBase tableField = _mapCreator.CreateTable(fieldRegionMaps, table, docDefinition, fieldTemplate, prefixes);

            if (tableField == null || table.Row == null) {
                return tableField;
            }

            var ids = new List<int>(table.Row.Length);
            for (int i = 0; i < table.Row.Length; ++i) {
                fieldBase row = _mapCreator.CreateTableRow(fieldRegionMaps, table, fieldTemplate, tableField, i);
                // A skipped row leaves a gap: ChildIndex keeps the source row index, so the
                // remaining rows keep their original positions.
                if (row == null) {
                    continue;
                }

                ids.Add(row.UniqueId);
                fieldRegionMaps.FieldsMap.Add(row.UniqueId, new FieldMapItem { ChildFieldId = row.UniqueId, ParentFieldId = tableField.UniqueId, ChildIndex = i });

                var innerPrefixes = new FieldIdPrefixes { FieldIdPrefix = row.FieldIdPath, FieldNamePrefix = row.FieldNamePath, FieldIdTemplatePathPrefix = row.FieldIdTemplatePath };
                // Row cells are extracted as child fields of the row, matched against the table
                // definition's field definitions.
                ExtractChildrenFields(table.Row[i].Cell, fieldTemplate, fieldRegionMaps, row.UniqueId, innerPrefixes, docDefinition, true);
            }

            fieldRegionMaps.ReverseFieldsMap.Add(tableField.UniqueId, ids);
            return tableField;
        }

        /// <summary>
        /// Links each extracted table to the parent field in FieldsMap; row links and the table's
        /// ReverseFieldsMap entry are added by ExtractTable.
        /// </summary>
        private void ExtractChildrenTables(table[] fields, fieldDef fieldTemplate, FieldRegionMaps fieldRegionMaps, int parentFieldId, FieldIdPrefixes prefixes, serviceTemplateModel.DocumentDefinition docDefinition) {
            if (fields == null) {
                return;
            }

            fieldBase[] childrenTables = ExtractTables(fields, fieldTemplate.Field, fieldRegionMaps, prefixes, docDefinition);
            if (childrenTables == null) {
                return;
            }

            foreach (fieldBase tableField in childrenTables) {
                var map = new FieldMapItem { ChildFieldId = tableField.UniqueId, ParentFieldId = parentFieldId };
                fieldRegionMaps.FieldsMap.Add(map.ChildFieldId, map);
            }
        }

        /// <summary>
        /// Creates error models, including merged errors for assembling errors.
        /// </summary>
        private readonly IErrorFactory _errorFactory;
        /// <summary>
        /// Creates field, instance, table and row models and gives them their unique ids and paths.
        /// </summary>
        private readonly IFieldMapCreator _mapCreator;
    }
}
