/*
 * Converts raw XML attribute values into the types the form model uses.
 */
using System;
using System.Linq;

namespace Torlatix.WelleLia.Verification.BusinessModels.FormScheme
{
    public static class SerializeConverters
    {
        public static bool SbyteToBool(sbyte val)
        {
            return val != 0;
        }

        /// <summary>
        /// Scales by 4/3 and truncates: 10 gives 13.
        /// </summary>
        public static int PtToPx(int pts)
        {
            return (int)(pts * 4.0 / 3.0);
        }

        /// <summary>
        /// Null or blank input gives null, not an empty array. Entries that fail to parse or are
        /// negative are dropped, so 3,x,-2,5 gives 3 and 5.
        /// </summary>
        public static int[] StringToIntArray(string val)
        {
            if(string.IsNullOrWhiteSpace(val))
            {
                return null;
            }
            return val.Split(',')
                .Select(x => Int32.TryParse(x, out var tryParsed)? tryParsed : -1)
                .Where(x => x > -1)
                .ToArray();
        }
    }
}
