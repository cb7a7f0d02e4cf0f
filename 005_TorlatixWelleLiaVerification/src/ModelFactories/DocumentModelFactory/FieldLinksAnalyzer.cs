/*
 * Links copied fields to the source fields they mirror by setting each copy's SourceFieldId.
 * Analyze first walks the field tree depth-first through reverseFieldsMap to index non-repeatable
 * fields by template path. It then groups link definitions by their context link and resolves them
 * top-down from the root. Fields matched under one link become the parent scope for the links
 * nested in it. Because pairing is by position, results depend on the order of ids in
 * reverseFieldsMap.
 */
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class FieldLinksAnalyzer : IFieldLinksAnalyzer
    {
        /// <summary>
        /// Context key for links whose LinkContextPath is null or empty; AnalyzeLinks starts
        /// resolution from it.
        /// </summary>
        private const string RootFieldLink = "root";

        public void Analyze(
            IDictionary<int, FieldBase> fields,
            IDictionary<int, FieldMapItem> fieldsMap,
            IDictionary<int, List<int>> reverseFieldsMap,
            IDictionary<string, FieldLinkInfo> fieldLinks)
        {
            // Template path to field ids in depth-first order; AnalyzeLinks reads it, so it must
            // be filled first.
            var fieldIdPathMap = new Dictionary<string, List<int>>();
            this.AnalyzeFieldsLevel(reverseFieldsMap, fields, fieldIdPathMap);

            var parentFieldLinksMap = this.GenerateParentFieldLinksMap(fieldLinks);
            this.AnalyzeLinks(fields, fieldsMap, fieldIdPathMap, fieldLinks, parentFieldLinksMap);
        }

        /// <summary>
        /// Resolves the links whose context is parentLink. The two ids narrow candidates to
        /// descendants of the copy and source paired one level up. At the root both are -1, and
        /// since filtering applies only to positive ids, every indexed field is a candidate there.
        /// </summary>
        private void AnalyzeLinks(
            IDictionary<int, FieldBase> fields,
            IDictionary<int, FieldMapItem> fieldsMap,
            IDictionary<string, List<int>> fieldIdPathMap,
            IDictionary<string, FieldLinkInfo> fieldLinks,
            IDictionary<string, List<string>> parentFieldLinksMap,
            int realFieldParentId = -1,
            int fieldLinkParentId = -1,
            string parentLink = RootFieldLink)
        {
            if (string.IsNullOrEmpty(parentLink) || !parentFieldLinksMap.ContainsKey(parentLink))
            {
                return;
            }

            foreach (var link in parentFieldLinksMap[parentLink])
            {
                if (!fieldLinks.ContainsKey(link))
                {
                    continue;
                }

                var fieldLink = fieldLinks[link];
                // A link is skipped unless both its own template path and its SourcePath have
                // indexed fields.
                if (!fieldIdPathMap.ContainsKey(link) || !fieldIdPathMap.ContainsKey(fieldLink.SourcePath))
                {
                    continue;
                }

                var linkFieldIds = fieldIdPathMap[link];
                var realFieldIds = fieldIdPathMap[fieldLink.SourcePath];

                var filteredLinkFieldIds = linkFieldIds;
                if (fieldLinkParentId > 0)
                {
                    filteredLinkFieldIds = linkFieldIds
                        .Where(x => CheckFieldIsParent(x, fieldLinkParentId, fieldsMap, fields)).ToList();
                }

                var filteredRealFieldIds = realFieldIds;
                if (realFieldParentId > 0)
                {
                    filteredRealFieldIds = realFieldIds
                        .Where(x => CheckFieldIsParent(x, realFieldParentId, fieldsMap, fields)).ToList();
                }

                // Copies are grouped by immediate parent so each repeated container instance is
                // paired on its own. The index restarts at zero in every group, so with sources
                // [30, 31] and two parents holding [5] and [8], both 5 and 8 link to 30.
                var linkParentIdToFields = new Dictionary<int, List<int>>();
                foreach (var fieldId in filteredLinkFieldIds)
                {
                    // Every filtered copy id needs a fieldsMap entry; the indexer throws
                    // otherwise.
                    var parentId = fieldsMap[fieldId].ParentFieldId;
                    if (!linkParentIdToFields.ContainsKey(parentId))
                    {
                        linkParentIdToFields.Add(parentId, new List<int> { fieldId });
                    }
                    else
                    {
                        linkParentIdToFields[parentId].Add(fieldId);
                    }
                }

                foreach (var pair in linkParentIdToFields)
                {
                    var ids = pair.Value;
                    // Pairing is by position: the i-th copy under a parent takes the i-th source
                    // field. If a parent holds more copies than there are filtered source fields,
                    // the extra copies are left unlinked.
                    for (var i = 0; i < ids.Count && i < filteredRealFieldIds.Count; i++)
                    {
                        var realFieldId = filteredRealFieldIds[i];
                        var fieldId = ids[i];
                        fields[fieldId].SourceFieldId = realFieldId;
                        // Recursing with this link as context lets nested links resolve only
                        // beneath the copy and source just paired.
                        AnalyzeLinks(fields, fieldsMap, fieldIdPathMap, fieldLinks, parentFieldLinksMap, realFieldId, fieldId, link);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when parentId is an ancestor of fieldId, walking up fieldsMap one parent at
        /// a time. The walk stops with false at an ancestor missing from fields, or at one sharing
        /// parentId's template path, which is another instance of the same template. With copies 10
        /// and 20 of one group and child 21 under 20, checking 21 against 10 reaches 20, finds the
        /// same path and returns false.
        /// </summary>
        private static bool CheckFieldIsParent(int fieldId, int parentId, IDictionary<int, FieldMapItem> fieldsMap, IDictionary<int, FieldBase> fields)
        {
            if (fields == null || fieldsMap == null)
            {
                return false;
            }

            var current = fieldsMap[fieldId];
            var parentFieldIdPath = fields.ContainsKey(parentId) ? fields[parentId].FieldIdTemplatePath : string.Empty;
            while (current != null)
            {
                var curParentId = current.ParentFieldId;
                if (curParentId == parentId)
                {
                    return true;
                }

                if (!fields.ContainsKey(curParentId) ||
                    fields[curParentId].FieldIdTemplatePath == parentFieldIdPath)
                {
                    return false;
                }

                current = fieldsMap[curParentId];
            }

            return false;
        }

        /// <summary>
        /// Inverts fieldLinks into context path to link keys, keeping enumeration order within each
        /// list.
        /// </summary>
        private IDictionary<string, List<string>> GenerateParentFieldLinksMap(IDictionary<string, FieldLinkInfo> fieldLinks)
        {
            var parentLinksMap = new Dictionary<string, List<string>>();
            foreach (var pair in fieldLinks)
            {
                var parentFieldLink = pair.Value.LinkContextPath;
                if (string.IsNullOrEmpty(parentFieldLink))
                {
                    parentFieldLink = RootFieldLink;
                }

                if (!parentLinksMap.ContainsKey(parentFieldLink))
                {
                    parentLinksMap.Add(parentFieldLink, new List<string> { pair.Key });
                }
                else
                {
                    parentLinksMap[parentFieldLink].Add(pair.Key);
                }
            }

            return parentLinksMap;
        }

        /// <summary>
        /// Walks depth-first from levelId, starting at the -1 root, and records each field under
        /// its template path. Repeatable containers are not recorded, but their children still are,
        /// so the ids stored under a path follow tree order, which positional pairing in
        /// AnalyzeLinks depends on.
        /// </summary>
        private void AnalyzeFieldsLevel(
            IDictionary<int, List<int>> reverseFieldsMap,
            IDictionary<int, FieldBase> fields,
            Dictionary<string, List<int>> result,
            int levelId = -1)
        {
            if (!reverseFieldsMap.ContainsKey(levelId))
            {
                return;
            }

            foreach (var fieldId in reverseFieldsMap[levelId])
            {
                // An id listed as a child but absent from fields is skipped together with its
                // whole subtree.
                if (!fields.ContainsKey(fieldId))
                {
                    continue;
                }

                var field = fields[fieldId];
                var fieldIdPath = field.FieldIdTemplatePath;
                if (!IsRepeatable(field))
                {
                    if (!result.ContainsKey(fieldIdPath))
                    {
                        result.Add(fieldIdPath, new List<int> { fieldId });
                    }
                    else
                    {
                        result[fieldIdPath].Add(fieldId);
                    }
                }

                this.AnalyzeFieldsLevel(reverseFieldsMap, fields, result, fieldId);
            }
        }

        private static bool IsRepeatable(FieldBase field)
        {
            return field.FieldType == FieldType.RepeatableFieldParent ||
                   field.FieldType == FieldType.RepeatableGroupParent ||
                   field.FieldType == FieldType.Table ||
                   field.FieldType == FieldType.SectionsGroup;
        }
    }
}
