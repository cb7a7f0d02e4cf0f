/*
 * Builds data-scheme regions for one field of a document by following the field's links in
 * FieldRegionsMap to entries in Regions. Create checks the document and picks a path by field
 * type: choices give their own regions or those of one variant, tables give table blocks with
 * columns and separators, and every other type gives plain regions. Each path collects the linked
 * region ids, keeps the matching regions, and builds ids through RegionUtils.GenerateId and
 * rectangles through GenerateRects. The results are deferred LINQ sequences, so the mapping only
 * runs when a caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Rect = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Rect;
using Region = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Region;
using TableRegion = Torlatix.WelleLia.Verification.Models.Document.Regions.TableRegion;
using Document = Torlatix.WelleLia.Verification.Models.Document.Document;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class ServiceRegionFactory : IServiceRegionFactory
    {
        public IEnumerable<Region> Create(Document document, int fieldUniqueId, FieldType fieldType, int variantId = 0)
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }

            switch (fieldType)
            {
                // A variantId of 0, the default, selects the choice's own regions. Any other value
                // keeps only that variant's regions, so 3 returns VariantRegion entries whose
                // VariantId is 3.
                case FieldType.Choice:
                    return variantId == 0
                        ? this.GetRegionsForChoice(document, fieldUniqueId)
                        : this.GetRegionsForVariant(document, fieldUniqueId, variantId);

                case FieldType.Table:
                    return this.GetRegionsForTable(document, fieldUniqueId);
            }

            // Field types that no case handles, Choice and Table aside, end up here as plain
            // regions.
            return this.GetRegionsForField(document, fieldUniqueId);
        }

        private IEnumerable<Region> GetRegionsForField(Document document, int fieldUniqueId)
        {
            // The region ids are gathered into an array before filtering, and null map entries are
            // skipped so that reading FieldId cannot fail.
            var regions = document.Regions?.Values;
            var regionIds =
                document.FieldRegionsMap?
                    .Where(fr => fr != null && fr.FieldId == fieldUniqueId)
                    .Select(fr => fr.RegionId)
                    .ToArray();

            // If the map or the region collection is missing, the result is null rather than an
            // empty sequence, so callers must check for null.
            if (regionIds == null) { return null; }
            if (regions == null) { return null; }

            // The numeric value of the status is cast directly to RegionStatus, so the two enums
            // must share their underlying values.
            return regions.Where(r => regionIds.Contains(r.Id)).Select(r => new Region
            {
                Id = RegionUtils.GenerateId(r.OriginalId, r.IsNew),
                PageId = r.PageId,
                Rect = GenerateRects(r),
                Status = (RegionStatus)r.Status,
            });
        }

        private IEnumerable<Region> GetRegionsForChoice(Document document, int fieldUniqueId)
        {
            var regions = document.Regions?.Values;
            var regionIds =
                document.FieldRegionsMap?
                    .Where(fr => fr != null && fr.FieldId == fieldUniqueId)
                    .Select(fr => fr.RegionId)
                    .ToArray();

            if (regionIds == null) { return null; }
            if (regions == null) { return null; }

            return regions.Where(r => regionIds.Contains(r.Id)).Select(r =>
                {
                    // Variant regions that are linked to the choice are turned into null here and
                    // then removed by the final Where. Only regions of the choice itself remain.
                    return (r as VariantRegion == null) ? new Region()
                            {
                                Id = RegionUtils.GenerateId(r.OriginalId, r.IsNew),
                                PageId = r.PageId,
                                Rect = GenerateRects(r),
                                Status = (RegionStatus)r.Status,
                            } : null;
                }).Where(r => r != null);
        }

        private IEnumerable<Region> GetRegionsForVariant(Document document, int choiceId, int variantId)
        {
            var regions = document.Regions?.Values;
            var regionIds =
                document.FieldRegionsMap?
                    .Where(fr => fr != null && fr.FieldId == choiceId)
                    .Select(fr => fr.RegionId)
                    .ToArray();

            if (regionIds == null) { return null; }
            if (regions == null) { return null; }

            return regions.Where(r => regionIds.Contains(r.Id)).Select(r =>
            {
                var variantRegion = r as VariantRegion;
                // A region is kept only if it is a VariantRegion whose VariantId equals the
                // requested one. All others become null and are filtered out.
                return (variantRegion == null || variantRegion.VariantId != variantId) ?
                        null
                        : new Region()
                        {
                            Id = RegionUtils.GenerateId(r.OriginalId, r.IsNew),
                            PageId = r.PageId,
                            Rect = GenerateRects(r),
                            Status = (RegionStatus)r.Status,
                        };
            }).Where(r => r != null);
        }

        private IEnumerable<Region> GetRegionsForTable(Document document, int fieldUniqueId)
        {
            var regions = document.Regions?.Values;
            var regionIds =
                document.FieldRegionsMap?
                    .Where(fr => fr != null && fr.FieldId == fieldUniqueId)
                    .Select(fr => fr.RegionId)
                    .ToArray();

            if (regionIds == null) { return null; }
            if (regions == null) { return null; }

            // Every linked region must be a TableRegion. Because the sequence is deferred, the
            // exception appears when the caller enumerates it, not when Create is called.
            return regions.Where(r => regionIds.Contains(r.Id)).Select(r =>
                {
                    var tableRegion = r as TableRegion;
                    if (tableRegion == null)
                    {
                        throw new InvalidOperationException("not a table region");
                    }

                    var region = new TableBlock()
                    {
                        Id = RegionUtils.GenerateId(tableRegion.OriginalId, tableRegion.IsNew),
                        PageId = tableRegion.PageId,
                        Rect = GenerateRects(tableRegion),
                        Status = (RegionStatus)tableRegion.Status,
                    };

                    // When Columns is null, Column stays null instead of becoming an empty array.
                    region.Column = tableRegion.Columns?.Select(c => new TableColumn()
                    {
                        Id = c.Id,
                        LeftPos = c.LeftPos,
                        RightPos = c.RightPos,
                    }).ToArray();

                    // The separators are assigned as they are, without the per-item conversion the
                    // columns get.
                    region.HorizontalSeparator = tableRegion.HorizontalSeparators;

                    return region;
                });
        }

        /// <summary>
        /// Each coordinate becomes a bracketed string, so X1=10, Y1=20, X2=110, Y2=40 gives
        /// "[10,20,110,40]". Null coordinates are dropped, and null Coordinates gives a null array.
        /// </summary>
        private static Rect[] GenerateRects(Models.Document.Regions.Region r)
        {
            var rects = r.Coordinates;
            return rects?.Select(rect => rect == null
                ? null
                : new Rect
                {
                    Value = $"[{rect.X1},{rect.Y1},{rect.X2},{rect.Y2}]"
                }).Where(rect => rect != null).ToArray();
        }
    }
}
