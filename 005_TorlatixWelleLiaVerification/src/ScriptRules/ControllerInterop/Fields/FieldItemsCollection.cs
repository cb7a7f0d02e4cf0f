/*
 * Serves repeatable groups and repeatable fields to scripts as one item type whose children are
 * given as field ids at creation. When constructed, it reads the document model once to learn
 * whether the field is a table-typed group and whether it has a table layout. Items wraps the
 * child ids in a fresh Fields collection on every access; Rows is the same collection but is
 * allowed only for tables. Regions chooses between the item's own regions and the regions of its
 * children.
 */
using System.Linq;
using Torlatix.WelleLia.Verification.Extensions;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    [DocumentFieldType(typeof(RepeatableGroup))]
    [DocumentFieldType(typeof(RepeatableField))]
    public class FieldItemsCollection : BaseFieldItem
    {
        /// <summary>
        /// Child field ids from FieldCreationParams.ChildrenIds, or null when none were supplied.
        /// </summary>
        private readonly int[] _fieldIds;
        private readonly bool _hasTableLayout;
        private readonly bool _isTable;

        public FieldItemsCollection(FieldCreationParams creationParams)
            : base(creationParams)
        {
            _fieldIds = creationParams.ChildrenIds?.ToArray();

            // Only a RepeatableGroup whose FieldType is Table counts; a RepeatableField is never a
            // table.
            _isTable = DocumentModel.Fields[FieldId] is Models.Document.Fields.RepeatableGroup group && group.FieldType ==
                Models.Document.Fields.FieldType.Table;
            // Every table also counts as table-laid-out; other groups count only when
            // HasTableLayout is set.
            _hasTableLayout = _isTable
                              || DocumentModel.Fields[FieldId] is Models.Document.Fields.RepeatableGroup group2
                              && group2.HasTableLayout;
        }

        public override TORLATIX.WelleLia.IFields Items => new Fields(ExecutionBundle, _fieldIds);

        public override TORLATIX.WelleLia.IFields Rows
        {
            get
            {
                if (!_isTable)
                {
                    // Non-table collections reject Rows with a script exception instead of
                    // returning Items.
                    throw new ScriptRuleException(new System.NotSupportedException(Verification.App_GlobalResources.Rules.ScriptObjectIsNotATable), "IField.get_Rows()");
                }

                return Items;
            }
        }

        public override TORLATIX.WelleLia.IFieldRegions Regions
        {
            get
            {
                // A table-laid-out collection is treated as owning its regions directly, so the
                // base lookup is used.
                if (_hasTableLayout)
                {
                    return base.Regions;
                }

                if (_fieldIds == null)
                {
                    return null;
                }

                // Collects the region of every map entry whose field is one of the children; a
                // null map yields null ids, which FieldRegions turns into an empty collection.
                var regionIds = DocumentModel.FieldRegionsMap?
                    .Where(frm => _fieldIds.Contains(frm.FieldId))
                    .Select(fieldRegion => fieldRegion.RegionId);

                return new FieldRegions(ExecutionBundle, regionIds, MaxRects, ReadOnly);
            }
        }
    }
}
