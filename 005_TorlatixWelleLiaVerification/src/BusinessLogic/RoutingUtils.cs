/*
 * Small helpers for page routing and for building the login station URL from the current request.
 */
using System;
using System.Web;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public static class RoutingUtils
    {
        /// <summary>
        /// The comparison ignores case, so "homepage" also maps to SelectProjectAndRole; any other
        /// id, including null, is returned unchanged.
        /// </summary>
        public static string GetNextPageId(string pageId, HttpRequestBase request)
        {
            if (!string.Equals(pageId, "HomePage", StringComparison.OrdinalIgnoreCase))
                return pageId;
            else
                return "SelectProjectAndRole";
        }

        /// <summary>
        /// Builds app path plus LoginStationUrl, then "/tenant" when a tenant is present, then the
        /// mode query parameter. For example, tenant "t1" and mode "a b" give ".../t1?mode=a+b".
        /// </summary>
        public static string GetLoginUrl(ICommonConfig commonConfig, HttpRequestBase request)
        {
            string tenant = request.GetTenant();

            string absoluteAppPath = request.GetAbsoluteAppPath(false);
            string mode = request.Params["mode"];

            string loginUrl = absoluteAppPath + commonConfig.LoginStationUrl;

            if (!string.IsNullOrEmpty(tenant))
            {
                loginUrl = loginUrl + "/" + tenant;
            }
            if (!String.IsNullOrEmpty(mode))
            {
                // Uses "&" when the URL already holds a query string, "?" otherwise.
                loginUrl += (loginUrl.Contains("?") ? "&" : "?");
                // The mode value is URL encoded before it is appended.
                loginUrl = loginUrl + "mode=" + HttpUtility.UrlEncode(mode);
            }

            return loginUrl;
        }

    }
}
