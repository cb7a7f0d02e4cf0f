using System;
using System.Linq;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// A rectangle on a page image in pixels: left X1, top Y1, right X2, bottom Y2.
	/// </summary>
	[Serializable]
	public class Rectangle
	{
		public int X1 { get; set; }

		public int Y1 { get; set; }

		public int X2 { get; set; }

		public int Y2 { get; set; }

		/// <summary>
		/// Reads "x1,y1,x2,y2", with or without the square brackets the stored rectangles carry,
		/// for example "[10,20,110,45]". Anything else gives false.
		/// </summary>
		public static bool TryParse(string value, out Rectangle rectangle)
		{
			rectangle = null;
			var parts = value?.Trim().Trim('[', ']').Split(',');
			if (parts == null || parts.Length != 4)
			{
				return false;
			}

			var coordinates = new int[4];
			if (parts.Where((part, i) => !int.TryParse(part.Trim(), out coordinates[i])).Any())
			{
				return false;
			}

			rectangle = new Rectangle { X1 = coordinates[0], Y1 = coordinates[1], X2 = coordinates[2], Y2 = coordinates[3] };
			return true;
		}
	}
}
