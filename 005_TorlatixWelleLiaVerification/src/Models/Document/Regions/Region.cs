using System;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.Verification.Models.Document.Regions
{
	/// <summary>
	/// A region of a page that holds a field's image. Serialized through RegionConverter, which
	/// picks the class by Type, so every subclass sets Type in its constructor.
	/// </summary>
	[JsonConverter(typeof(RegionConverter))]
	[Serializable]
	public class Region
	{
		public Region()
		{
			Type = RegionType.Region;
		}

		/// <summary>
		/// Id within the model.
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Id of the region in the service document, one number per level of nesting; null for a
		/// region that is not stored yet.
		/// </summary>
		public int[] OriginalId { get; set; }

		/// <summary>
		/// The region is not stored in the service document yet.
		/// </summary>
		public bool IsNew { get; set; }

		public bool IsVisible { get; set; }

		public bool IsLocked { get; set; }

		public int PageId { get; set; }

		public RegionStatus Status { get; set; }

		public RegionType Type { get; set; }

		public Rectangle[] Coordinates { get; set; }

		/// <summary>
		/// The smallest rectangle holding all of the region's rectangles; null when it has none.
		/// </summary>
		public Rectangle GetSurroundingRectangle()
		{
			var rectangles = Coordinates?.Where(r => r != null).ToArray();
			if (rectangles == null || rectangles.Length == 0)
			{
				return null;
			}

			return new Rectangle
			{
				X1 = rectangles.Min(r => r.X1),
				Y1 = rectangles.Min(r => r.Y1),
				X2 = rectangles.Max(r => r.X2),
				Y2 = rectangles.Max(r => r.Y2)
			};
		}

		/// <summary>
		/// Orders regions by OriginalId number by number, a parent before its children; regions
		/// without an OriginalId come first.
		/// </summary>
		public static int CompareByOriginalId(Region x, Region y)
		{
			var xId = x?.OriginalId;
			var yId = y?.OriginalId;
			if (xId == null || yId == null)
			{
				return (xId == null ? 0 : 1) - (yId == null ? 0 : 1);
			}

			for (var i = 0; i < xId.Length && i < yId.Length; i++)
			{
				if (xId[i] != yId[i])
				{
					return xId[i].CompareTo(yId[i]);
				}
			}

			return xId.Length.CompareTo(yId.Length);
		}
	}
}
