/*
 * Turns service-side document data (fields, tables, table rows and repeated instances) into field
 * models, using injected factories for the field, its value, its validator and its regions. Each
 * result is recorded in the caller's FieldRegionMaps accumulator. CreateField, CreateTable and
 * CreateInstance each build one model and pass it, with any value, suggestions and regions, to
 * AddFieldRegionToMaps, which appends to the shared lists and dictionaries. CreateTableRow adds
 * rows to the field list directly. Because the maps are changed in place, repeated calls with the
 * same FieldRegionMaps build up one document's worth of fields, values and region links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using Suggest = Torlatix.WelleLia.Verification.Models.Document.Fields.Suggest;
using Region = Torlatix.WelleLia.Verification.Models.Document.Regions.Region;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class FieldMapCreator : IFieldMapCreator
    {
        private readonly IFieldFactory _fieldFactory;
        private readonly IRegionFactory _regionFactory;
        private readonly IValidatorFactory _validatorFactory;
        private readonly IFieldValueFactory _valueFactory;

        public FieldMapCreator(
            IFieldFactory fieldFactory,
            IRegionFactory regionFactory,
            IValidatorFactory validatorFactory,
            IFieldValueFactory valueFactory)
        {
            _fieldFactory = fieldFactory;
            _regionFactory = regionFactory;
            _validatorFactory = validatorFactory;
            _valueFactory = valueFactory;
        }

        /// <summary>
        /// Returns null without touching the maps when the service field or template is missing, or
        /// when the field factory yields nothing. A null map container is treated as a caller error
        /// and throws. isInstance is passed unchanged to the field factory.
        /// </summary>
        public FieldBase CreateField(FieldRegionMaps fieldRegionMaps, Field serviceField, int parentId,
            DocumentDefinition docDefinition, FieldDef fieldTemplate, FieldIdPrefixes prefixes, bool isInstance)
        {
            if (fieldRegionMaps == null) throw new ArgumentNullException(nameof(fieldRegionMaps));
            if (serviceField == null || fieldTemplate == null) return null;

            var field = _fieldFactory.Create(serviceField, fieldTemplate, prefixes, isInstance);
            if (field == null) return null;

            // The value is built from the service data and the new field model, and is stored
            // later under parentId.
            var value = _valueFactory.CreateFieldValue(serviceField, field);

            var textField = field as TextField;
            if (textField != null)
            {
                // The validator factory receives the validator collection from the maps, so the
                // same validator object may come back for several fields; the code below treats it
                // as shared.
                var validator = _validatorFactory.Create(fieldTemplate, docDefinition, fieldRegionMaps.Validators);
                if (validator != null)
                {
                    textField.ValidatorId = validator.Id;

                    // FieldNamePaths lists every field path that uses this validator. A fresh
                    // validator gets a one-element array, and an existing one gets this path
                    // appended unless it is already listed, so repeat calls for one path add no
                    // duplicates.
                    if (validator.FieldNamePaths == null) validator.FieldNamePaths = new[] { field.FieldNamePath };
                    else if (validator.FieldNamePaths.All(s => s != field.FieldNamePath))
                        validator.FieldNamePaths = validator.FieldNamePaths.Concat(new[] { field.FieldNamePath })
                            .ToArray();
                }
            }

            // A template with MaxRegions of 0 gets an empty region list without asking the region
            // factory. The factory may still return null, which the following steps handle.
            IEnumerable<Region> fieldRegions = fieldTemplate.MaxRegions == 0
                ? new Region[] { }
                : _regionFactory.Create(serviceField);
            // Regions of a segment field are locked. Select is lazy, so this runs when the
            // sequence is enumerated, not at this point.
            fieldRegions = fieldRegions?.Select(r =>
            {
                r.IsLocked = field.IsSegment;
                return r;
            });

            // For a choice field, the regions of each child sub-field are gathered too, created
            // with the sub-field's own id, and appended so they all map to this parent field.
            if (serviceField.ChoiceValue != null && serviceField.Children?.Field != null)
            {
                var choiceRegions = new List<Region>();
                foreach (var subField in serviceField.Children.Field)
                {
                    var regionsExtracted = _regionFactory.Create(subField, subField.Id);
                    if (regionsExtracted != null) choiceRegions.AddRange(regionsExtracted);
                }

                if (choiceRegions.Count > 0)
                    fieldRegions = (fieldRegions ?? new Region[] { }).Concat(choiceRegions).ToArray();
            }

            AddFieldRegionToMaps(parentId, fieldRegionMaps, field, fieldRegions, value,
                MapSuggests(serviceField.Suggests));

            return field;
        }

        /// <summary>
        /// Tables carry no value or suggestions and are filed under parent id -1. The field is not
        /// null-checked here: AddFieldRegionToMaps skips a null field, and the null is returned.
        /// </summary>
        public FieldBase CreateTable(FieldRegionMaps fieldRegionMaps, Table table, DocumentDefinition docDefinition,
            FieldDef fieldTemplate, FieldIdPrefixes prefixes)
        {
            if (fieldRegionMaps == null) throw new ArgumentNullException(nameof(fieldRegionMaps));
            if (table == null || fieldTemplate == null) return null;

            var field = _fieldFactory.Create(table, fieldTemplate, prefixes);
            IEnumerable<Region> regions = fieldTemplate.MaxRegions != 0 ? _regionFactory.Create(table) : null;
            AddFieldRegionToMaps(-1, fieldRegionMaps, field, regions, null, null);
            return field;
        }

        /// <summary>
        /// Builds the model for one row of an already created table field. The row's id, name and
        /// template paths are prefixed with the table field's own paths so the row nests under it.
        /// Only the field list is updated; no value, suggestion or region is recorded for a row. An
        /// index at or past the row count throws InvalidOperationException.
        /// </summary>
        public FieldBase CreateTableRow(FieldRegionMaps fieldRegionMaps, Table table,
            FieldDef fieldTemplate, FieldBase field, int rowIndex)
        {
            if (fieldRegionMaps == null) throw new ArgumentNullException(nameof(fieldRegionMaps));
            if (table == null || fieldTemplate == null || table.Row == null || field == null) return null;
            if (rowIndex >= table.Row.Length) throw new InvalidOperationException("row index out of range");

            var tableRow = table.Row[rowIndex];
            var prefixes = new FieldIdPrefixes
            {
                FieldIdPrefix = field.FieldIdPath,
                FieldNamePrefix = field.FieldNamePath,
                FieldIdTemplatePathPrefix = field.FieldIdTemplatePath
            };
            var rowField = _fieldFactory.Create(tableRow, fieldTemplate, prefixes);
            if (rowField == null) return null;

            fieldRegionMaps.Fields.Add(rowField);
            return rowField;
        }

        /// <summary>
        /// Follows the same flow as CreateField for a repeated instance, but always passes
        /// isInstance as true and skips validators and choice sub-regions. With MaxRegions of 0, no
        /// regions are requested.
        /// </summary>
        public FieldBase CreateInstance(FieldRegionMaps fieldRegionMaps, Field serviceInstance,
            FieldDef fieldTemplate, FieldIdPrefixes prefixes, int instanceIndex, int parentId)
        {
            if (fieldRegionMaps == null) throw new ArgumentNullException(nameof(fieldRegionMaps));
            if (serviceInstance == null || fieldTemplate == null) return null;

            var field = _fieldFactory.Create(serviceInstance, fieldTemplate, prefixes, true);
            if (field == null) return null;

            var value = _valueFactory.CreateFieldValue(serviceInstance, field);
            IEnumerable<Region> regions = fieldTemplate.MaxRegions != 0 ? _regionFactory.Create(serviceInstance) : null;

            AddFieldRegionToMaps(parentId, fieldRegionMaps, field, regions, value, MapSuggests(serviceInstance.Suggests));
            return field;
        }

        /// <summary>
        /// Copies service suggestions into model suggestions, converting the type by its numeric
        /// value, so both enums need matching numbers. Null input gives null, which means no
        /// suggestion entry is written.
        /// </summary>
        private static Suggest[] MapSuggests(IEnumerable<BusinessModels.DocumentDataScheme.Suggest> suggests)
        {
            if (suggests == null) return null;
            return suggests.Select(x => new Suggest { Text = x.Text, Type = (SuggestType)x.Type })
                .ToArray();
        }

        /// <summary>
        /// Registration step shared by the Create methods. Values are grouped by parentId and then
        /// by the value's FieldUniqueId; Dictionary.Add throws if the same FieldUniqueId is added
        /// twice under one parent. Suggestions are keyed by the field's UniqueId, and a later call
        /// overwrites an earlier one.
        /// </summary>
        private static void AddFieldRegionToMaps(int parentId, FieldRegionMaps fieldRegionMaps, FieldBase field,
            IEnumerable<Region> regions, FieldValue value, Suggest[] suggests)
        {
            if (field == null) return;
            fieldRegionMaps.Fields.Add(field);
            if (value != null)
            {
                if (!fieldRegionMaps.FieldValueChunks.ContainsKey(parentId))
                    fieldRegionMaps.FieldValueChunks.Add(parentId, new Dictionary<int, FieldValue>());
                fieldRegionMaps.FieldValueChunks[parentId].Add(value.FieldUniqueId, value);
            }

            if (suggests != null) fieldRegionMaps.Suggests[field.UniqueId] = suggests;
            // With no regions, the field is still registered but gets no region entries.
            if (regions == null) return;

            // Materializing once means the lock flag, the region list and the map items all refer
            // to the same region objects, and a lazy sequence is enumerated only once.
            var regionMap = regions.ToArray();
            foreach (var region in regionMap) region.IsLocked = field.IsSegment;

            fieldRegionMaps.Regions.AddRange(regionMap);

            // Each region yields one link from the field's UniqueId to the region's Id.
            fieldRegionMaps.FieldRegionMap.AddRange(regionMap.Select(r => new FieldRegionMapItem
            {
                FieldId = field.UniqueId,
                RegionId = r.Id
            }));
        }
    }
}
