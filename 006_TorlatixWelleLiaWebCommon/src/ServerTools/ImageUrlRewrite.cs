/*
 * A bundle item transform that rewrites url(...) references in bundled content. Any URL containing
 * "WebCommon" is cut to start at that segment and resolved as an application-absolute path; other
 * URLs are left unchanged.
 */
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Optimization;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public class ImageUrlRewrite : IItemTransform
	{
		private static string getGoodUrl(string url)
		{
			if (string.IsNullOrEmpty(url))
			{
				return url;
			}
			var begin = url.IndexOf("WebCommon", System.StringComparison.Ordinal);
			if (begin > -1)
			{
				// Example: "../../WebCommon/img/a.png" becomes
				// ToAbsolute("~/WebCommon/img/a.png"), which is "/app/WebCommon/img/a.png" when
				// the application root is "/app".
				return VirtualPathUtility.ToAbsolute("~/" + url.Substring(begin));
			}
			return url;
		}

		private static string convertUrls(string content)
		{
			if (string.IsNullOrWhiteSpace(content))
			{
				return content;
			}
			var urlPattern = new Regex(@"url\(['""]?(?<url>[^)]+?)['""]?\)");
			return urlPattern.Replace(content, match => {
				// Any quotes around the original URL are dropped from the rewritten reference.
				return "url(" + getGoodUrl(match.Groups["url"].Value) + ")";
			});
		}

		public string Process(string includedVirtualPath, string input)
		{
			return convertUrls(input);
		}
	}
}
