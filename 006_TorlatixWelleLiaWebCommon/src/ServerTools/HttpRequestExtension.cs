/*
 * Extension methods that read the "tennant" and "winAuth" route values, to build
 * application-relative paths and to detect Windows authentication. Each HttpRequest overload wraps
 * its request in HttpRequestWrapper and delegates. The header helpers copy chosen incoming request
 * headers onto an outgoing WebRequest.
 */
using System.Collections.Generic;
using System.Net;
using System.Web;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public static class HttpRequestExtension
	{
		/// <summary>
		/// Example: ApplicationPath "/app", winAuth true and tennant "t1" give "/app/WinAuth/t1/".
		/// A null request returns null, and a request with no Url returns "/".
		/// </summary>
		public static string GetAbsoluteAppPath(this HttpRequestBase request, bool includeTennant = false)
		{
			if (request == null)
			{
				return null;
			}
			if (request.Url != null)
			{
				var result = (request.ApplicationPath ?? string.Empty);
				var routeData = request.RequestContext.RouteData;
				if (includeTennant)
				{
					if (routeData.Values.TryGetValue("winAuth", out var winAuth) && (bool)winAuth)
					{
						// A slash is added only when missing, so the root "/" becomes "/WinAuth"
						// rather than "//WinAuth".
						result = result + (result.EndsWith("/") ? "" : "/") + "WinAuth";
					}
					var tennant = GetTenant(request);
					if (!string.IsNullOrEmpty(tennant))
					{
						result = result + (result.EndsWith("/") ? "" : "/") + tennant;
					}
				}
				// The result always ends with a slash, so callers can append relative paths
				// directly.
				if (!result.EndsWith("/"))
				{
					result += "/";
				}
				return result;
			}
			return "/";
		}

		public static string GetAbsoluteAppPath(this HttpRequest request, bool includeTennant)
		{
			return GetAbsoluteAppPath(new HttpRequestWrapper(request), includeTennant);
		}

		public static string GetTenant(this HttpRequestBase request)
		{
			if (request.RequestContext.RouteData.Values.TryGetValue("tennant", out var value))
			{
				// A null route value becomes an empty string through Convert.ToString.
				return System.Convert.ToString(value);
			}
			return string.Empty;
		}

		public static string GetTenant(this HttpRequest request)
		{
			return GetTenant(new HttpRequestWrapper(request));
		}

		public static bool IsWindowsAuthentication(this HttpRequestBase request)
		{
			if (request.RequestContext.RouteData.Values.TryGetValue("winAuth", out var value))
			{
				// A missing or null value counts as false.
				return (value != null && (bool) value);
			}
			return false;
		}

		public static bool IsWindowsAuthentication(this HttpRequest request)
		{
			return IsWindowsAuthentication(new HttpRequestWrapper(request));
		}

		/// <summary>
		/// Only headers present with a non-empty value are copied. A name repeated in headers makes
		/// Dictionary.Add throw.
		/// </summary>
		public static Dictionary<string, string> GetAdditionalHeaders(this HttpRequest request, string[] headers)
		{
			var addHeaders = new Dictionary<string, string>();
			if (headers != null && headers.Length > 0)
			{
				foreach (var header in headers)
				{
					var value = request.Headers[header];
					if (!string.IsNullOrEmpty(value))
					{
						addHeaders.Add(header, value);
					}
				}
			}
			return addHeaders;
		}

		public static void SetAdditionalHeaders(this WebRequest request,
			Dictionary<string, string> headers)
		{
			if (headers != null && headers.Count > 0)
			{
				foreach (var kvp in headers)
				{
					// Assigning through the indexer replaces any value already set for the same
					// name.
					request.Headers[kvp.Key] = kvp.Value;
				}
			}
		}
	}
}
