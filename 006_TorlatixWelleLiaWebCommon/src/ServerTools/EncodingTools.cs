/*
 * Base64-encodes a string's UTF-16 little-endian bytes, so "A" gives "QQA=".
 */
namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    public static class EncodingTools
    {
        public static string ConvertToBase64(string unicodeString)
        {
            return System.Convert.ToBase64String(System.Text.Encoding.Unicode.GetBytes(unicodeString));
        }
    }
}
