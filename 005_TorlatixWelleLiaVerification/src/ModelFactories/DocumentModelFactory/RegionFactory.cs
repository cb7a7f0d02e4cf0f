/*
 * Converts service regions, table regions and page texts into region models, giving each a fresh
 * id from a counter held by the factory instance. The results are lazy LINQ sequences, so ids are
 * assigned when a sequence is enumerated, not when Create returns. Enumerating the same sequence
 * twice hands out new ids. FillBasicInfo does the shared copying, and ParseRectangle turns the
 * bracketed coordinate strings into rectangles.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Models.Document.Regions;

using Rectangle = Torlatix.WelleLia.Verification.Models.Document.Rectangle;
using Region = Torlatix.WelleLia.Verification.Models.Document.Regions.Region;


namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class RegionFactory : IRegionFactory
    {
        private int _regionNumerator;

        public RegionFactory()
        {
            _regionNumerator = 0;
        }

        public IEnumerable<Region> Create(Field serviceField)
        {
            // A null field or null Regions gives null, not an empty sequence.
            return serviceField?.Regions?.Select(FillBasicInfo<Region>);
        }

        public IEnumerable<Region> Create(Table table)
        {
            // Besides the common fields, copies the horizontal separators as given and the column
            // bounds one by one.
            return table?.Regions?.Region?.Select(r =>
            {
                var region = FillBasicInfo<TableRegion>(r);
                region.HorizontalSeparators = r.HorizontalSeparator;
                region.Columns = r.Column?.Select(c => new Column()
                {
                    Id = c.Id,
                    LeftPos = c.LeftPos,
                    RightPos = c.RightPos
                }).ToArray();
                return region;
            });
        }

        public IEnumerable<TextRegion> Create(PageText pageTexts)
        {
            // Each page text becomes one complete, visible region with a single rectangle and the
            // page id of its container.
            return pageTexts?.Text?.Select(pt => new TextRegion()
            {
                Coordinates = new[] {ParseRectangle(pt.SurroundingRect)},
                Value = pt.Value,
                PageId = pageTexts.PageId,
                Status = RegionStatus.Complete,
                Id = ++_regionNumerator,
                IsVisible = true
            });
        }


        /// <summary>
        /// Works like the first overload, but tags each region with the given variant id.
        /// </summary>
        public IEnumerable<Region> Create(Field serviceField, int variantId)
        {
            return serviceField?.Regions?.Select(r =>
            {
                var region = FillBasicInfo<VariantRegion>(r);
                region.VariantId = variantId;
                return region;
            });
        }

        private T FillBasicInfo<T>(BusinessModels.DocumentDataScheme.Region serviceRegion) where T: Region, new()
        {
            var region = new T()
            {
                Id = ++_regionNumerator,
                Status = (RegionStatus)serviceRegion.Status,
                PageId = serviceRegion.PageId,
                OriginalId = RegionUtils.ParseRegionId(serviceRegion.Id),
                Coordinates = serviceRegion.Rect?.Select(r => ParseRectangle(r.Value)).Where(r => r != null).ToArray()
            };
            return region;
        }

        private static Rectangle ParseRectangle(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            // "[10,20,110,40]" gives X1=10, Y1=20, X2=110, Y2=40, while "[10,20]" has two parts
            // and gives null. A part that is not an integer makes int.Parse throw rather than
            // return null.
            var parts = value.Trim('[', ']').Split(new []{','});
            return parts.Length == 4 ? new Rectangle()
            {
                X1 = int.Parse(parts[0]),
                Y1 = int.Parse(parts[1]),
                X2 = int.Parse(parts[2]),
                Y2 = int.Parse(parts[3])
            } : null;
        }
    }
}
