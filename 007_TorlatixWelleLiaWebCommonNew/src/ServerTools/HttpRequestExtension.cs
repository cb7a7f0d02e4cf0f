/*
 * Extension methods that read route values and headers from the current request and copy headers
 * onto an outgoing WebRequest. The route values "tennant" and "winAuth" drive the tenant lookup,
 * the Windows-authentication flag and the path built by GetAbsoluteAppPath. Each HttpRequest
 * overload wraps the request in HttpRequestWrapper and delegates to the HttpRequestBase version.
 * GetAdditionalHeaders picks named headers from a request, and SetAdditionalHeaders writes such a
 * dictionary onto another request.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Web;
using System.Web.Routing;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public static class HttpRequestExtension
    {
        /// <summary>
        /// The returned path always ends in '/', optionally followed by a "WinAuth" segment and the
        /// tenant. With ApplicationPath "/app", winAuth true and tenant "t1", the result is
        /// "/app/WinAuth/t1/". A null request gives null, and a request without a Url gives "/".
        /// </summary>
        public static string GetAbsoluteAppPath(this HttpRequestBase request, bool includeTennant) {
            if (request == null)
                return null;
            if (request.Url != null) {
                string appPath = request.ApplicationPath ?? string.Empty;
                var routeData = request.RequestContext.RouteData;
                if (includeTennant) {
                    // The winAuth route value is unboxed directly, so when present it must be a
                    // boolean.
                    if (routeData.Values.TryGetValue("winAuth", out object winAuthObj) && (bool)winAuthObj) {
                        // A separator is added only when the path does not already end in '/', so
                        // ApplicationPath "/" gives "/WinAuth" rather than "//WinAuth".
                        appPath += (appPath.EndsWith("/") ? "" : "/") + "WinAuth";
                    }
                    var tennant = request.GetTenant();
                    if (!string.IsNullOrEmpty(tennant)) {
                        appPath += (appPath.EndsWith("/") ? "" : "/") + tennant;
                    }
                }
                if (!appPath.EndsWith("/")) {
                    appPath += "/";
                }
                return appPath;
            }
            return "/";
        }

        public static string GetAbsoluteAppPath(this HttpRequest request, bool includeTennant) {
            return new HttpRequestWrapper(request).GetAbsoluteAppPath(includeTennant);
        }

        /// <summary>
        /// Returns an empty string when the route has no tenant value.
        /// </summary>
        public static string GetTenant(this HttpRequestBase request) {
            if (request.RequestContext.RouteData.Values.TryGetValue("tennant", out object tennant))
                return Convert.ToString(tennant);
            return string.Empty;
        }

        public static string GetTenant(this HttpRequest request) {
            return new HttpRequestWrapper(request).GetTenant();
        }

        /// <summary>
        /// Returns false when the value is missing or null; otherwise the value must be a boolean.
        /// </summary>
        public static bool IsWindowsAuthentication(this HttpRequestBase request) {
            if (request.RequestContext.RouteData.Values.TryGetValue("winAuth", out object winAuthObj))
                return winAuthObj != null && (bool)winAuthObj;
            return false;
        }

        public static bool IsWindowsAuthentication(this HttpRequest request) {
            return new HttpRequestWrapper(request).IsWindowsAuthentication();
        }

        /// <summary>
        /// A header is copied only when it is listed and present with a non-empty value. A null or
        /// empty list gives an empty dictionary. A name listed twice makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        public static Dictionary<string, string> GetAdditionalHeaders(this NameValueCollection headersCollection, string[] headers) {
            Dictionary<string, string> additionalHeaders = new Dictionary<string, string>();
            if (headers != null && headers.Length > 0) {
                foreach (string header in headers) {
                    string value = headersCollection[header];
                    if (!string.IsNullOrEmpty(value))
                        additionalHeaders.Add(header, value);
                }
            }
            return additionalHeaders;
        }

        public static Dictionary<string, string> GetAdditionalHeaders(this HttpRequest request, string[] headers) {
            return GetAdditionalHeaders(request.Headers, headers);
        }

        /// <summary>
        /// Assigning through the indexer replaces any existing header of the same name instead of
        /// adding a second value. A null or empty dictionary leaves the request unchanged.
        /// </summary>
        public static void SetAdditionalHeaders(this WebRequest request, Dictionary<string, string> headers) {
            if (headers != null && headers.Count > 0) {
                foreach (KeyValuePair<string, string> header in headers) {
                    request.Headers[header.Key] = header.Value;
                }
            }
        }
    }
}
