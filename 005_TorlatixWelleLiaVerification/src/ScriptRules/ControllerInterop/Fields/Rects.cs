/*
 * Exposes one document region's rectangles as a live, read-only-or-appendable collection for
 * script rules. Every read re-projects the region's current coordinates into Rect objects, so
 * Count, the indexer and enumeration always reflect the latest AddRect. AddRect appends a
 * rectangle after three checks: the region still exists, the count limit is respected, and the
 * field is writable. It then records the region id in the shared StructureChanges so the edit is
 * reported.
 */
#region Using Directives
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Helpers;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public class Rects : IRects, IEnumerable
    {
        private readonly ExecutionContext _context;
        private readonly int _regionId;
        private readonly int _maxRects;
        private readonly bool _isReadOnly;

        private Models.Document.Document Document => _context.CommonExecutionContext.ScriptRulesResult.Document;

        private StructureChanges StructureChanges => _context.CommonExecutionContext.ScriptRulesResult.StructureChanges;

        /// <summary>
        /// Evaluated anew on every access with no caching, so Count and the indexer each enumerate
        /// the coordinates again.
        /// </summary>
        private IEnumerable<Rect> RectsCollection =>
            Document.Regions[_regionId].Coordinates.Select(coord => new Rect(coord.X1, coord.Y1, coord.X2, coord.Y2));

        public Rects(ExecutionContext context, int regionId, int maxRects, bool isReadOnly)
        {
            _context = context;
            _regionId = regionId;
            _maxRects = maxRects;
            _isReadOnly = isReadOnly;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return RectsCollection.GetEnumerator();
        }

        public void AddRect(int left, int top, int right, int bottom)
        {
            // This check runs first because the count check below indexes Regions[_regionId] and
            // would fail on a removed region.
            if (!Document.Regions.ContainsKey(_regionId))
                throw new ScriptRuleException(new KeyNotFoundException(Rules.ScriptObjectIsDeleted), "IRects.AddRect(Int32 _left, Int32 _top, Int32 _right, Int32 _bottom)");
            // A limit of -1 means no limit; for example, with _maxRects 1 and one rectangle
            // already present, adding a second throws.
            if (_maxRects != -1 && RectsCollection.Count() >= _maxRects)
                throw new ScriptRuleException(new InvalidOperationException(Rules.MaxRegionCountReached), "IRects.AddRect(Int32 _left, Int32 _top, Int32 _right, Int32 _bottom)");
            if (_isReadOnly)
                throw new ScriptRuleException(new NotSupportedException(Rules.CannotModifyAReadonlyField.Replace("%0", FieldName)), "IRects.AddRect(Int32 _left, Int32 _top, Int32 _right, Int32 _bottom)");
           
            // The coordinates array is replaced with a new, longer array rather than modified in
            // place.
            Document.Regions[_regionId].Coordinates = Document.Regions[_regionId].Coordinates.Concat(new Models.Document.Rectangle[]
            {
                new Models.Document.Rectangle
                {
                    X1 = left,
                    X2 = right,
                    Y1 = top,
                    Y2 = bottom
                }
            }).ToArray();
            // Only non-negative region ids are added to ChangedElementsIds; a negative id still
            // gets the rectangle but is not recorded.
            if (_regionId >= 0)
                StructureChanges.RegionsChanges.ChangedElementsIds.Add(_regionId);
        }

        /// <summary>
        /// ElementAt enumerates up to the index and throws for an index outside 0 to Count - 1.
        /// </summary>
        public IRect this[int index] => RectsCollection.ElementAt(index);

        public int Count => RectsCollection.Count();

        IEnumerator IRects.GetEnumerator()
        {
            return RectsCollection.GetEnumerator();
        }

        /// <summary>
        /// Single requires exactly one map entry for this region; this is reached only when
        /// building the read-only error message.
        /// </summary>
        private int FieldId => Document.FieldRegionsMap.Single(fieldRegion => fieldRegion.RegionId == _regionId).FieldId;

        private string FieldName =>
            Document.Fields[FieldId].Name;
    }
}
