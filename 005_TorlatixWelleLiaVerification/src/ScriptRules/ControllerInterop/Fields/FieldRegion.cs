/*
 * Presents one document region that belongs to a field to scripts, reading everything live from
 * the ScriptRulesResult document by RegionId rather than caching it. Page, field and rectangle
 * data are found through lookups in the document's page list, FieldRegionsMap and region table.
 * Delete mutates that shared document and also records the removal in StructureChanges. The
 * max-rects limit and read-only flag given at construction are passed on to the Rects wrapper and
 * checked by Delete.
 */
using Torlatix.WelleLia.Verification.Extensions;
using Torlatix.WelleLia.Verification.Models.Document;
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Autofac;
using ICharactersParams = TORLATIX.WelleLia.ICharactersParams;
using IPage = TORLATIX.WelleLia.IPage;
using IPictureObject = TORLATIX.WelleLia.IPictureObject;
using Page = Torlatix.WelleLia.Verification.Models.Document.Page;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    public class FieldRegion : TORLATIX.WelleLia.IFieldRegion
    {
        /// <summary>
        /// Passed unchanged to each Rects wrapper this region creates.
        /// </summary>
        private readonly int _maxRects;
        private readonly bool _isReadOnly;

        protected ExecutionBundle ExecutionBundle { get; }
        protected IFieldItemFactory FieldItemFactory { get; }
        protected ItemsManager ItemsManager { get; }
        protected ExecutionContext ExecutionContext => ExecutionBundle.ExecutionContext;
        protected Models.Document.Document Document => ExecutionContext.CommonExecutionContext.ScriptRulesResult.Document;
        protected StructureChanges StructureChanges => ExecutionContext.CommonExecutionContext.ScriptRulesResult.StructureChanges;
        protected Page[] Pages => Document.Pages;
        protected Region Region => Document.Regions[RegionId];
        public int RegionId { get; }
        /// <summary>
        /// Never assigned elsewhere, so every region reports itself as matched.
        /// </summary>
        public bool IsMatched { get; } = true;

        public FieldRegion(ExecutionBundle executionBundle, int regionId, int maxRects, bool isReadOnly)
        {
            _maxRects = maxRects;
            _isReadOnly = isReadOnly;
            ExecutionBundle = executionBundle;
            RegionId = regionId;

            // Both services are resolved once per region from the bundle's container scope and
            // reused by Field.
            FieldItemFactory = executionBundle.Scope.Resolve<IFieldItemFactory>();
            ItemsManager = executionBundle.Scope.Resolve<ItemsManager>();
        }

        public void Delete()
        {
            // A region already removed from the document makes Delete throw instead of silently
            // doing nothing.
            if (!Document.Regions.ContainsKey(RegionId))
            {
                throw new ScriptRuleException(new System.Collections.Generic.KeyNotFoundException(Verification.App_GlobalResources.Rules.ScriptObjectIsDeleted), "IFieldRegion.Delete()");
            }

            if (_isReadOnly)
            {
                // FieldName is read here while the FieldRegionsMap entry still exists; after the
                // removal below, FieldId's Single lookup would fail.
                throw new ScriptRuleException(new System.NotSupportedException(Verification.App_GlobalResources.Rules.CannotModifyAReadonlyField.Replace("%0", FieldName)), "IFieldRegion.Delete()");
            }

            Document.Regions.Remove(RegionId);
            // The map is rebuilt without this region so later FieldId lookups and children region
            // queries no longer see it.
            Document.FieldRegionsMap = Document.FieldRegionsMap.Where(item => item.RegionId != RegionId).ToArray();

            // For ids zero or above the deletion is reported as a removal and any pending change
            // is dropped; for a negative id only the id is taken out of the added set, with no
            // removal recorded.
            if (RegionId >= 0)
            {
                StructureChanges.RegionsChanges.RemovedElementsIds.Add(RegionId);
                StructureChanges.RegionsChanges.ChangedElementsIds.Remove(RegionId);
            }
            else
            {
                StructureChanges.RegionsChanges.AddedElementsIds.Remove(RegionId);
            }
        }

        public int PageIndex
        {
            get
            {
                // Single requires exactly one page with the region's page id; a region on the
                // third entry of Pages gives 3.
                var pair = Pages.Select((page, i) => new
                {
                    Page = page,
                    Index = i + 1 // Map to 1-based index.
                }).Single(p => p.Page.Id == Region.PageId);

                return pair.Index;
            }
        }

        public ICharactersParams GetSymbolsFromCache()
        {
            throw new System.NotImplementedException();
        }

        public string GetTextFromCache()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The Single lookup makes a missing page id throw before the wrapper is built.
        /// </summary>
        public IPage Page => new ExternalContext.Page(ExecutionContext.CommonExecutionContext,
            Document.Pages.Single(page => page.Id == Region.PageId).Id);

        /// <summary>
        /// A new Rects wrapper is built on every access, carrying the rect limit and read-only
        /// flag.
        /// </summary>
        public TORLATIX.WelleLia.IRects Rects => new Rects(ExecutionContext, RegionId, _maxRects, _isReadOnly);

        public TORLATIX.WelleLia.IRect SurroundingRect
        {
            get
            {
                var surroundingRectangle = Region.GetSurroundingRectangle();

                // The surrounding rectangle's X1, Y1, X2, Y2 become Left, Top, Right, Bottom in
                // that order.
                return new Rect(
                    surroundingRectangle.X1,
                    surroundingRectangle.Y1,
                    surroundingRectangle.X2,
                    surroundingRectangle.Y2);
            }
        }

        /// <summary>
        /// The Picture wrapper holds only the region id, so its data is read from the document when
        /// used.
        /// </summary>
        public IPictureObject Picture => new Picture(ExecutionContext, RegionId);

        public TORLATIX.WelleLia.IField Field
        {
            get
            {
                // Builds a new field item for the owning field on every access, using the type
                // known to ItemsManager; a repeatable field or group gets its children.
                var fieldItem = ItemsManager[FieldId];

                return FieldItemFactory.CreateFieldItem(new FieldCreationParams()
                {
                    FieldType = fieldItem.Type,
                    ExecutionBundle = ExecutionBundle,
                    UniqueId = fieldItem.Id,
                    ChildrenIds = Document.FieldsMap?.Values.Where(fim => fim.ParentFieldId == fieldItem.Id).Select(fim => fim.ChildFieldId)
                });
            }
        }

        /// <summary>
        /// Single requires this region to be mapped to exactly one field, so it throws once the
        /// region is deleted or if it is mapped twice.
        /// </summary>
        private int FieldId => Document.FieldRegionsMap.Single(fieldRegion => fieldRegion.RegionId == RegionId).FieldId;
        private string FieldName => Document.Fields[FieldId].Name;
    }
}
