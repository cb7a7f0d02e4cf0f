/*
 * Lets one set of MVC routes serve URLs that carry an optional leading tenant segment and an
 * optional "winauth" segment. When matching, it strips those segments, matches the rest with the
 * base Route logic, and stores the tenant and a winauth flag in the route values. When generating
 * URLs, it reads both back from the current route data and puts them in front again. Whether a
 * first segment is a tenant is decided by reflection: if the segments do not name an existing
 * controller and action in the configured assembly, the first one is taken as the tenant.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    /// <summary>
    /// Route that allows to split application routes by taken.
    /// </summary>
    public class TenantRoute : Route
    {
        /// <summary>
        /// Route value keys under which GetRouteData stores the tenant and the winauth flag, read
        /// back by GetVirtualPath.
        /// </summary>
        private const string TennantRouteDataKey = "tennant";
        private const string WinAuthRouteDataKey = "winAuth";
        private const string WinAuthUrlPart = "winauth";

        /// <summary>
        /// Must equal the FullName of an assembly already loaded in the current AppDomain, or no
        /// controller is ever found.
        /// </summary>
        private readonly string _controllerAssemblyFullName;

        /// <summary>
        /// Each constructor mirrors a Route constructor and only adds the controller assembly name.
        /// </summary>
        public TenantRoute(string controllerAssemblyFullName, string url, IRouteHandler routeHandler)
            : base(url, routeHandler)
        {
            _controllerAssemblyFullName = controllerAssemblyFullName;
        }

        public TenantRoute(string controllerAssemblyFullName, string url, RouteValueDictionary defaults, IRouteHandler routeHandler)
            : base(url, defaults, routeHandler)
        {
            _controllerAssemblyFullName = controllerAssemblyFullName;
        }

        public TenantRoute(string controllerAssemblyFullName, string url, RouteValueDictionary defaults, RouteValueDictionary constraints, IRouteHandler routeHandler)
            : base(url, defaults, constraints, routeHandler)
        {
            _controllerAssemblyFullName = controllerAssemblyFullName;
        }

        public TenantRoute(string controllerAssemblyFullName, string url, RouteValueDictionary defaults, RouteValueDictionary constraints, RouteValueDictionary dataTokens, IRouteHandler routeHandler)
            : base(url, defaults, constraints, dataTokens, routeHandler)
        {
            _controllerAssemblyFullName = controllerAssemblyFullName;
        }

        /// <summary>
        /// The winauth flag comes from the unmodified request. It is true if any segment equals
        /// "winauth" ignoring case, wherever that segment appears.
        /// </summary>
        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
            string tennant;
            var urlHelper = new UrlHelper(httpContext.Request);

            RouteData routeData;
            // Templates that begin with a controller or action placeholder take the
            // segment-guessing path. All other templates are first matched as they stand.
            if (Url.StartsWith("{controller}") || Url.StartsWith("{action}")) {
                routeData = getRouteDataControllerActionRoute(httpContext, out tennant);
            } else {
                routeData = getRouteDataConstRoute(httpContext, out tennant);
            }

            if (routeData != null)
            {
                // Add throws if the matched values already hold a "tennant" or "winAuth" key, for
                // example from the template or its defaults.
                routeData.Values.Add(TennantRouteDataKey, tennant);
                bool winAuth = urlHelper.RelPart_FindAndRemoveFirst(WinAuthUrlPart);
                routeData.Values.Add(WinAuthRouteDataKey, winAuth);
            }

            return routeData;
        }

        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
        {
            // Prefixes are added only when base generation succeeds. The tenant goes on first and
            // winauth in front of it, so tenant "acme" with the flag set turns "Home/Index" into
            // "winauth/acme/Home/Index".
            var virtualPath = base.GetVirtualPath(requestContext, values);
            if (virtualPath != null)
            {
                object tennant;
                if (requestContext.RouteData.Values.TryGetValue(TennantRouteDataKey, out tennant))
                {
                    var tennantString = Convert.ToString(tennant);
                    if (!string.IsNullOrEmpty(tennantString))
                    {
                        virtualPath.VirtualPath = tennantString + "/" + virtualPath.VirtualPath;
                    }
                }

                object winAuth;
                if (requestContext.RouteData.Values.TryGetValue(WinAuthRouteDataKey, out winAuth))
                {
                    // The cast needs the bool that GetRouteData stores. The prefix is skipped when
                    // "winauth" already occurs anywhere in the path, ignoring case.
                    if ((bool)winAuth && virtualPath.VirtualPath.IndexOf(WinAuthUrlPart, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        virtualPath.VirtualPath = WinAuthUrlPart + "/" + virtualPath.VirtualPath;
                    }
                }
            }

            return virtualPath;
        }

        // Check if controller and action exists
        private bool checkControllerActionExistance(string controllerName, string actionName)
        {
            // Find controller assembly by full assembly name
            Assembly controllersAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == _controllerAssemblyFullName);
            // Without the assembly loaded every check fails, so the first segment is always
            // treated as a tenant.
            if (controllersAssembly == null)
            {
                return false;
            }

            // Get all controller types from controllers assembly and try to get controller with this name
            var type = controllersAssembly.GetTypes().Where(x => typeof(Controller).IsAssignableFrom(x)).FirstOrDefault(
                x => x.Name.Replace("Controller", "").Equals(controllerName, StringComparison.InvariantCultureIgnoreCase));
            MethodInfo actionMethod = null;
            // The controller is the first Controller subclass whose name, with every "Controller"
            // removed, equals the given name ignoring case, so "home" matches HomeController. Any
            // public method not marked NonAction counts as an action, inherited ones included, and
            // HTTP verbs are not checked.
            if (type != null)
            {
                // Get type methods and try to find required method
                actionMethod = type.GetMethods().Where(
                        method => method.IsPublic && !method.IsDefined(typeof(NonActionAttribute)))
                            .FirstOrDefault(x => x.Name.Equals(actionName, StringComparison.InvariantCultureIgnoreCase));
            }
            return (type != null) && (actionMethod != null);
        }

        // Find controller and action
        private RouteData getRouteDataControllerActionRoute(HttpContextBase httpContext, out string tennant)
        {
            tennant = string.Empty;
            // With no request URL there is no match and the tenant stays empty.
            if (httpContext?.Request.Url == null)
            {
                return null;
            }

            var urlHelper = new UrlHelper(httpContext.Request);
            // The winauth segment is removed before segments are counted, so it never counts as a
            // controller, action or tenant.
            urlHelper.RelPart_FindAndRemoveFirst(WinAuthUrlPart);

            if (urlHelper.RelPartsLength > 0)
            {
                // defaultAction is true for every template not starting with
                // "{controller}/{action}", including those starting with {action}, so for those
                // the action name comes from defaults. actionControllerUrl marks
                // "{action}/{controller}". actionDefaultUrl marks other action-first templates,
                // whose controller comes from defaults.
                bool defaultAction = !Url.StartsWith("{controller}/{action}");
                bool actionControllerUrl = Url.StartsWith("{action}/{controller}");
                bool actionDefaultUrl = Url.StartsWith("{action}") && !actionControllerUrl;
                string controllerName = string.Empty;
                // The controller comes from defaults for action-first templates without a
                // controller second, or when there are fewer than two segments. A missing default
                // ends matching with null.
                if (actionDefaultUrl || (actionControllerUrl && urlHelper.RelPartsLength < 2))
                {
                    if (!TryGetStringValueFromDefaults("controller", out controllerName))
                    {
                        return null;
                    }
                }
                else
                {
                    // Otherwise the controller is segment 0, or segment 1 for
                    // "{action}/{controller}".
                    controllerName = urlHelper.RelPart_Get(actionControllerUrl ? 1 : 0);
                }

                string actionName = string.Empty;
                // When the action comes from defaults and none is set, it falls back to "Index".
                // Otherwise it is read from the segments.
                if ((!actionDefaultUrl && urlHelper.RelPartsLength < 2) || defaultAction)
                {
                    if (!TryGetStringValueFromDefaults("action", out actionName))
                    {
                        actionName = "Index";
                    }
                }
                else
                {
                    actionName = urlHelper.RelPart_Get(actionDefaultUrl ? 0 : 1);
                }

                //Check if URL fits pattern and extract tennant path
                if (!checkControllerActionExistance(controllerName, actionName))
                {
                    // Example for "{controller}/{action}/{id}" and "/acme/Home/Index": segments
                    // [acme, Home, Index] give controller "acme" and action "Home". No such
                    // controller exists, so "acme" becomes the tenant and [Home, Index] is
                    // matched. For "/Home/Index" the check passes and the tenant stays empty. At
                    // most one segment is taken as tenant.
                    tennant = urlHelper.RelPart_Get(0);
                    if (urlHelper.RelPartsLength > 0)
                    {
                        urlHelper.RelPart_RemoveFirst();
                    }
                }
            }

            // Base matching runs on a synthetic request built from the rebuilt URL, which lacks
            // the tenant and winauth segments. The original query string is passed separately
            // because FullUrl omits it.
            return base.GetRouteData(
                CreateHttpContextWrapper(httpContext.Request.FilePath, urlHelper.FullUrl, httpContext.Request.QueryString.ToString()));
        }

        private bool TryGetStringValueFromDefaults(string key, out string stringValue)
        {
            object value = null;
            // Defaults may be null. A present key with a null value yields an empty string and
            // true.
            if (Defaults?.TryGetValue(key, out value) == true)
            {
                stringValue = Convert.ToString(value);
                return true;
            }
            stringValue = null;
            return false;
        }

        /// <summary>
        /// The response writes into a throwaway memory stream; the context exists only to feed base
        /// Route matching.
        /// </summary>
        private HttpContextWrapper CreateHttpContextWrapper(string filename, string url, string queryString)
        {
            var httpRequest = new HttpRequest(filename, url, queryString);
            var httpResponse = new HttpResponse(new StreamWriter(new MemoryStream()));
            return new HttpContextWrapper(new HttpContext(httpRequest, httpResponse));
        }

        // Find route 
        private RouteData getRouteDataConstRoute(HttpContextBase httpContext, out string tennant)
        {
            // The original URL is tried first. A match counts only if it yields a controller name
            // and that controller has the action, with "Index" used when no action is given.
            RouteData routeData = base.GetRouteData(httpContext);
            tennant = string.Empty;

            if (routeData != null)
            {
                object controller;
                routeData.Values.TryGetValue("controller", out controller);
                object action;
                routeData.Values.TryGetValue("action", out action);
                string controllerName = Convert.ToString(controller);
                string actionName = Convert.ToString(action);
                if (string.IsNullOrEmpty(controllerName))
                {
                    routeData = null;
                }
                else
                {
                    if (string.IsNullOrEmpty(actionName))
                    {
                        actionName = "Index";
                    }

                    //Check if URL fits pattern
                    if (!checkControllerActionExistance(controllerName, actionName))
                    {
                        routeData = null;
                    }
                }
            }

            // Fallback when the direct match fails: a tenant is cut from the app-relative path and
            // the route is matched again on a rewritten URL.
            if (routeData == null)
            {
                // Check special aspx requests
                if (httpContext.Request.Url == null)
                {
                    return null;
                }

                var pageRouteHandler = RouteHandler as PageRouteHandler;
                // This branch handles only .aspx requests served by a PageRouteHandler; all other
                // requests go to the else branch.
                if (pageRouteHandler != null && httpContext.Request.Url.AbsoluteUri.Contains(".aspx"))
                {
                    string newFilePath = httpContext.Server.MapPath(pageRouteHandler.VirtualPath);
                    string newUrl = httpContext.Request.Url.ToString();
                    // Substring(2) removes the leading "~/" of the app-relative path.
                    string applicationNamePath = httpContext.Request.AppRelativeCurrentExecutionFilePath.Substring(2);
                    if (applicationNamePath.Length > 0 && applicationNamePath.Contains("WebForms"))
                    {
                        // Example: "winauth/acme/WebForms/Page.aspx" gives applicationName
                        // "winauth/acme/", taken before winauth is stripped. The tenant is then
                        // "acme", with all slashes removed. Every occurrence of "winauth/acme/" is
                        // cut from the URL, ignoring case.
                        string applicationName = applicationNamePath.Substring(0, applicationNamePath.IndexOf("WebForms", StringComparison.Ordinal));

                        // Remove winauth part in application path
                        applicationNamePath = Regex.Replace(applicationNamePath, @"winauth/", string.Empty, RegexOptions.IgnoreCase);
                        tennant = applicationNamePath.Substring(0, applicationNamePath.IndexOf("WebForms", StringComparison.Ordinal));
                        tennant = tennant.Replace("/", "");

                        // Remove application name in URL
                        newUrl = Regex.Replace(newUrl, Regex.Escape(applicationName), string.Empty, RegexOptions.IgnoreCase);
                        // The new request uses the physical path mapped from the page handler's
                        // virtual path as its file name. If the path has no "WebForms", nothing is
                        // rematched and null is returned.
                        var request = new HttpRequest(newFilePath, newUrl, httpContext.Request.QueryString.ToString());
                        var response = new HttpResponse(new StreamWriter(new MemoryStream()));
                        var newHttpContext = new HttpContextWrapper(new HttpContext(request, response));
                        return base.GetRouteData(newHttpContext);
                    }
                }
                else
                {
                    // For other requests, the first path segment is the tenant and the rest is the
                    // application path.
                    string newUrl = httpContext.Request.Url.ToString();
                    string applicationNamePath = httpContext.Request.AppRelativeCurrentExecutionFilePath.Substring(2);

                    // Remove winauth part in application path
                    applicationNamePath = Regex.Replace(applicationNamePath, @"winauth/", string.Empty, RegexOptions.IgnoreCase);
                    if (applicationNamePath.Length > 0)
                    {
                        // Example: "acme/Home/Index" gives tenant "acme" and appName "Home/Index".
                        // "acme/" gives tenant "acme" and an empty appName. "acme", with no slash,
                        // gives an empty tenant and appName, so the whole path is cut from the
                        // URL.
                        int slashPos = applicationNamePath.IndexOf('/');
                        string appName = string.Empty;
                        if (slashPos > 0 && slashPos != applicationNamePath.Length - 1)
                        {
                            appName = applicationNamePath.Substring(slashPos + 1);
                        }

                        if (slashPos > 0)
                        {
                            tennant = applicationNamePath.Substring(0, slashPos);
                        }

                        // Remove tennant name in URL
                        int pathPos = newUrl.IndexOf(applicationNamePath, httpContext.Request.Url.GetLeftPart(UriPartial.Authority).Length, StringComparison.Ordinal);
                        if (pathPos >= 0)
                        {
                            newUrl = newUrl.Remove(pathPos, applicationNamePath.Length).Insert(pathPos, appName);
                        }
                        var request = new HttpRequest(httpContext.Request.FilePath, newUrl, httpContext.Request.QueryString.ToString());
                        var response = new HttpResponse(new StreamWriter(new MemoryStream()));
                        var newHttpContext = new HttpContextWrapper(new HttpContext(request, response));
                        // The base result is returned as is, which is null when the rewritten URL
                        // does not match. An empty app-relative path leaves it null.
                        routeData = base.GetRouteData(newHttpContext);
                    }
                }
            }

            return routeData;
        }
    }
}
