/*
 * Bundle transform for CSS. Each url(...) whose path contains "WebCommonNew" is made
 * application-absolute from that segment on. Every matched reference is rewritten without quotes.
 */
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Optimization;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public class ImageUrlRewrite : IItemTransform
    {
        private static string getGoodUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            // In an app at "/app", "../WebCommonNew/a.png" becomes "/app/WebCommonNew/a.png"; a
            // URL without the segment comes back unchanged.
            var begin = url.IndexOf("WebCommonNew", System.StringComparison.Ordinal);
            if (begin > -1)
            {
                return VirtualPathUtility.ToAbsolute("~/" + url.Substring(begin));
            }
            return url;
        }

        private static string convertUrls(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
                return content;
            var regex = new Regex(@"url\(['""]?(?<url>[^)]+?)['""]?\)");
            return regex.Replace(content,
                match =>
                    "url(" + getGoodUrl(match.Groups["url"].Value) + ")");
        }

        public string Process(string includedVirtualPath, string input)
        {
            return convertUrls(input);
        }
    }
}
