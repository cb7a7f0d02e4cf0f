/*
 * Set difference for arrays: the result drops excluded items and duplicates, and HashSet gives no
 * ordering guarantee.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torlatix.WelleLia.Verification.Extensions
{
	internal static class ArrayExtensions
	{
		public static T[] Without<T>(this T[] srcArray, T[] excludeArray)
		{
			var hash = new HashSet<T>(srcArray);
			hash.ExceptWith(excludeArray);
			return hash.ToArray();
		}
	}
}
