/*
 * Extends the MVC route so one site can serve many tenants, whose name is the first URL segment,
 * and so a "winauth" segment can appear in paths. When the request path does not resolve to an
 * existing controller and action, the first segment is peeled off as the tenant. The URL is then
 * rewritten without it, and the base route matches a synthetic HttpContext built from that URL.
 * The tenant and a winauth flag are stored in the route data, and GetVirtualPath reads them back
 * to prefix outgoing URLs. Existence is checked by reflection over the controller assembly named
 * in the constructor.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// Роут для мультиарендного сайта.
    /// </summary>
    public class TenantRoute : Route     
    {
        /// <summary>
        /// Route value keys added by GetRouteData and read by GetVirtualPath. The template and
        /// defaults must not already produce them, since Values.Add throws on a duplicate key.
        /// </summary>
        private const string TennantRouteDataKey = "tennant";
        private const string WinAuthRouteDataKey = "winAuth";
        /// <summary>
        /// Matched case-insensitively anywhere in the path to set the winAuth flag, and removed
        /// before route matching.
        /// </summary>
        private const string WinAuthUrlPart = "winauth";

        /// <summary>
        /// Looked up among the loaded assemblies on each existence check. If that assembly is not
        /// loaded, no controller is ever found and the first segment is always treated as a tenant.
        /// </summary>
        private readonly string _controllerAssemblyFullName;

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="controllerAssemblyFullName">Полное имя сборки с контроллерами.</param>
        public TenantRoute(string controllerAssemblyFullName, string url, IRouteHandler routeHandler) : base(url, routeHandler)
        {
            // Each constructor only stores the assembly name and otherwise behaves like the
            // matching Route constructor.
            _controllerAssemblyFullName = controllerAssemblyFullName;
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="controllerAssemblyFullName">Полное имя сборки с контроллерами.</param>
        public TenantRoute(string controllerAssemblyFullName, string url, RouteValueDictionary defaults, IRouteHandler routeHandler) : base(url, defaults, routeHandler)
        {
            _controllerAssemblyFullName = controllerAssemblyFullName;
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="controllerAssemblyFullName">Полное имя сборки с контроллерами.</param>
        public TenantRoute(string controllerAssemblyFullName, string url, RouteValueDictionary defaults, RouteValueDictionary constraints, IRouteHandler routeHandler) : base(url, defaults, constraints, routeHandler)
        {
            _controllerAssemblyFullName = controllerAssemblyFullName;
        }

        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="controllerAssemblyFullName">Полное имя сборки с контроллерами.</param>
        public TenantRoute(string controllerAssemblyFullName, string url, RouteValueDictionary defaults, RouteValueDictionary constraints, RouteValueDictionary dataTokens ,IRouteHandler routeHandler) : base(url, defaults, constraints, dataTokens, routeHandler)
        {
            _controllerAssemblyFullName = controllerAssemblyFullName;
        }

        /// <summary>
        /// Override, чтобы сработал параметр tennant из шаблона роутинга.
        /// </summary>
        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
            string tennant;
            // Computed from the original path, before any rewriting removes the fragment.
            var isWinAuth = httpContext.Request.AppRelativeCurrentExecutionFilePath.IndexOf(WinAuthUrlPart, StringComparison.OrdinalIgnoreCase) >= 0;
            RouteData routeData;
            // Templates that start with a {controller} or {action} placeholder are resolved by
            // segment analysis. Templates with a literal prefix first try the request as it is.
            if (Url.StartsWith("{controller}") || Url.StartsWith("{action}"))
            {
                routeData = getRouteDataControllerActionRoute(httpContext, out tennant);
            }
            else
            {
                routeData = getRouteDataConstRoute(httpContext, out tennant);
            }

            // A failed match returns null with no values added, so routing moves on to the next
            // route.
            if (routeData != null)
            {
                routeData.Values.Add(TennantRouteDataKey, tennant);
                routeData.Values.Add(WinAuthRouteDataKey, isWinAuth);
            }

            return routeData;
        }

        /// <summary>
        /// Override, чтобы сработал параметр tennant из шаблона роутинга.
        /// </summary>
        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
        {
            // The base path is built first, then the tenant and winauth prefixes are prepended in
            // that order. With tenant "t1" and the flag set, "Home/Index" becomes
            // "winauth/t1/Home/Index".
            var vpd = base.GetVirtualPath(requestContext, values);
            if (vpd != null)
            {
                object tennant;
                // Both values come from the current request's route data, so links keep the tenant
                // of the page being served; an empty tenant adds nothing.
                if (requestContext.RouteData.Values.TryGetValue(TennantRouteDataKey, out tennant))
                {
                    var tennantStr = Convert.ToString(tennant);
                    if (!String.IsNullOrEmpty(tennantStr))
                    {
                        vpd.VirtualPath = tennantStr + "/" + vpd.VirtualPath;
                    }
                }
                object isWinAuth;
                // Route data from other routes has no flag, so the path is returned with only the
                // tenant prefix.
                if (!requestContext.RouteData.Values.TryGetValue(WinAuthRouteDataKey, out isWinAuth))
                {
                    return vpd;
                }

                // The prefix is skipped when the path already contains the fragment anywhere,
                // which avoids doubling it.
                if ((bool) isWinAuth && (vpd.VirtualPath.IndexOf(WinAuthUrlPart, StringComparison.OrdinalIgnoreCase) < 0))
                {
                    vpd.VirtualPath = WinAuthUrlPart + "/" + vpd.VirtualPath;
                }
            }
            return vpd;
        }

        /// <summary>
        /// Проверка на существование контроллера и действия.
        /// </summary>
        /// <param name="controllerName">Контроллер.</param>
        /// <param name="actionName">Действие.</param>
        /// <returns><c>true</c>, если контроллер и действие существуют.</returns>
        private bool checkControllerActionExistance(string controllerName, string actionName)
        {
            // Controllers match by type name with "Controller" removed, ignoring case, so "home"
            // finds HomeController. Actions match any public method name, ignoring case, that
            // lacks NonActionAttribute; GetMethods also returns inherited public methods.
            var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == _controllerAssemblyFullName);
            if (assembly == null)
                return false;
            var controllerClass = assembly.GetTypes()
                    .Where(type => typeof(Controller).IsAssignableFrom(type))
                    .FirstOrDefault(x => x.Name.Replace("Controller", "").Equals(controllerName, StringComparison.InvariantCultureIgnoreCase));
            MethodInfo actionMethod = null;
            if (controllerClass != null)
                actionMethod = controllerClass.GetMethods()
                    .Where(method => method.IsPublic && !method.IsDefined(typeof(NonActionAttribute)))
                    .FirstOrDefault(x => x.Name.Equals(actionName, StringComparison.InvariantCultureIgnoreCase));
            return controllerClass != null && actionMethod != null;
        }

        private RouteData getRouteDataControllerActionRoute(HttpContextBase httpContext, out string tennant)
        {
            // The path loses its "~/" prefix and every case-insensitive "winauth", and doubled
            // slashes are collapsed. "~/winauth/t1/Home/Index" becomes "/t1/Home/Index" and then
            // "t1/Home/Index".
            var absoluteCurrentPath = httpContext.Request.AppRelativeCurrentExecutionFilePath.Substring(2);
            absoluteCurrentPath = Regex.Replace(absoluteCurrentPath, WinAuthUrlPart, "", RegexOptions.IgnoreCase).Replace("//", "/");
            if (absoluteCurrentPath.StartsWith("/"))
                absoluteCurrentPath = absoluteCurrentPath.Substring(1);

            // Only a template starting with {controller}/{action} takes the action from the URL;
            // defaultAction is true for every other template.
            var defaultAction = !Url.StartsWith("{controller}/{action}");
            var actionControllerUrl = Url.StartsWith("{action}/{controller}");
            // True for templates that start with {action} but not with {action}/{controller};
            // these take the controller from Defaults.
            var actionDefaultUrl = Url.StartsWith("{action}") && !actionControllerUrl;

            tennant = String.Empty;
            if (httpContext.Request.Url == null)
            {
                return null;
            }
            // The full URL loses "winauth" in the same way, so it stays consistent with the
            // trimmed path searched for below.
            var absoluteUrl = Regex.Replace(httpContext.Request.Url.ToString(), WinAuthUrlPart, "", RegexOptions.IgnoreCase);

            // An empty path, as at the site root, skips tenant detection; the URL is matched
            // unchanged apart from the winauth removal.
            if (absoluteCurrentPath.Length > 0)
            {
                var slugs = absoluteCurrentPath.Split('/');

                var controller = String.Empty;
                var action = String.Empty;

                // The controller comes from Defaults for {action}-only templates, or for
                // {action}/{controller} with a single segment. A missing "controller" default or
                // an empty value ends matching with null. Otherwise it is segment 1 for
                // {action}/{controller}, and segment 0 for the rest.
                if (actionDefaultUrl || (actionControllerUrl && (slugs.Length < 2)))
                {
                    if (Defaults != null)
                    {
                        object controllerObj;
                        if (Defaults.TryGetValue("controller", out controllerObj))
                        {
                            controller = Convert.ToString(controllerObj);
                        }
                        else
                        {
                            return null;
                        }
                    }
                    if (String.IsNullOrEmpty(controller))
                        return null;
                }
                else
                {
                    controller = slugs[actionControllerUrl ? 1 : 0];
                }

                // The action comes from Defaults, else "Index", unless the template starts with
                // {controller}/{action} and the path has at least two segments; then it is segment
                // 1.
                if ((!actionDefaultUrl && (slugs.Length < 2)) || defaultAction)
                {
                    object actionObj;
                    if (Defaults != null && Defaults.TryGetValue("action", out actionObj))
                    {
                        action = Convert.ToString(actionObj);
                    }
                    if (String.IsNullOrEmpty(action))
                    {
                        action = "Index";
                    }
                }
                else
                {
                    action = slugs[actionDefaultUrl ? 0 : 1];
                }

                if (!checkControllerActionExistance(controller, action))
                {
                    tennant = slugs[0];
                    var origUrl = absoluteCurrentPath;
                    var slashPos = absoluteCurrentPath.IndexOf("/", StringComparison.Ordinal);
                    var newUrl = String.Empty;
                    if (slashPos > 0 && slashPos != (absoluteCurrentPath.Length - 1))
                    {
                        newUrl = absoluteCurrentPath.Substring(slashPos + 1);
                    }
                    // The search starts after the scheme and authority, so a host name that
                    // contains the path text is left alone. If the path is not found, the URL
                    // stays as it was.
                    var pathPos = absoluteUrl.IndexOf(origUrl, httpContext.Request.Url.GetLeftPart(UriPartial.Authority).Length, StringComparison.Ordinal);
                    if (pathPos >= 0)
                        absoluteUrl = absoluteUrl.Remove(pathPos, origUrl.Length).Insert(pathPos, newUrl);
                }
            }
            // The base route sees the rewritten URL only through this new HttpContext, which keeps
            // the original file path and query string. Its response writes into a throwaway memory
            // stream.
            var newHttpRequest = new HttpRequest(httpContext.Request.FilePath, absoluteUrl, httpContext.Request.QueryString.ToString());
            var newHttpResponse = new HttpResponse(new StreamWriter(new MemoryStream()));
            var newHttpContext = new HttpContextWrapper(new HttpContext(newHttpRequest, newHttpResponse));
            return base.GetRouteData(newHttpContext);
        }

        private RouteData getRouteDataConstRoute(HttpContextBase httpContext, out string tennant)
        {
            // The real request is matched first. The match is kept only if it names a controller
            // with an existing action, assuming Index when the action is empty.
            var routeData = base.GetRouteData(httpContext);
            tennant = string.Empty;
            if (routeData != null)
            {
                object controllerObj;
                routeData.Values.TryGetValue("controller", out controllerObj);
                object actionObj;
                routeData.Values.TryGetValue("action", out actionObj);
                var controller = Convert.ToString(controllerObj);
                var action = Convert.ToString(actionObj);
                if (String.IsNullOrEmpty(controller))
                {
                    routeData = null;
                }
                else
                {
                    if (String.IsNullOrEmpty(action))
                    {
                        action = "Index";
                    }
                    if (!checkControllerActionExistance(controller, action))
                    {
                        routeData = null;
                    }
                }
            }
            if (routeData == null)
            {
                // Reached when the direct match failed or was rejected.
                if (httpContext.Request.Url == null)
                {
                    return null;
                }
                var handler = RouteHandler as PageRouteHandler;
                // Non-WebForms handlers, or URLs without ".aspx", retry with the first segment as
                // the tenant, and only "winauth/" with its slash is removed here. A path without a
                // slash, such as "t1", leaves the tenant empty and removes the whole path from the
                // URL.
                if (handler == null || !httpContext.Request.Url.AbsoluteUri.Contains(".aspx"))
                {
                    var absoluteUrl = httpContext.Request.Url.ToString();
                    var absoluteCurrentPath = httpContext.Request.AppRelativeCurrentExecutionFilePath.Substring(2);
                    absoluteCurrentPath = Regex.Replace(absoluteCurrentPath, "winauth/", "", RegexOptions.IgnoreCase);
                    if (absoluteCurrentPath.Length > 0)
                    {
                        var slashPos = absoluteCurrentPath.IndexOf("/", StringComparison.Ordinal);
                        var newUrl = String.Empty;
                        if (slashPos > 0 && slashPos != (absoluteCurrentPath.Length - 1))
                        {
                            newUrl = absoluteCurrentPath.Substring(slashPos + 1);
                        }
                        if(slashPos > 0)
                        {
                            tennant = absoluteCurrentPath.Substring(0, slashPos);
                        }

                        var pathPos = absoluteUrl.IndexOf(absoluteCurrentPath, httpContext.Request.Url.GetLeftPart(UriPartial.Authority).Length, StringComparison.Ordinal);
                        if (pathPos >= 0)
                            absoluteUrl = absoluteUrl.Remove(pathPos, absoluteCurrentPath.Length).Insert(pathPos, newUrl);
                        var newHttpRequest = new HttpRequest(httpContext.Request.FilePath, absoluteUrl, httpContext.Request.QueryString.ToString());
                        var newHttpResponse = new HttpResponse(new StreamWriter(new MemoryStream()));
                        var newHttpContext = new HttpContextWrapper(new HttpContext(newHttpRequest, newHttpResponse));
                        // The rewritten match is returned as it is, without a second controller
                        // check.
                        routeData = base.GetRouteData(newHttpContext);
                    }
                }
                else
                {
                    // For WebForms pages, the mapped physical path of the handler's page becomes
                    // the file name of the synthetic request.
                    var physicalFilePath = httpContext.Server.MapPath(handler.VirtualPath);
                    var absoluteUrl = httpContext.Request.Url.ToString();
                    var absoluteCurrentPath = httpContext.Request.AppRelativeCurrentExecutionFilePath.Substring(2);
                    if (absoluteCurrentPath.Length > 0 && absoluteCurrentPath.Contains("WebForms"))
                    {
                        var applicationName = absoluteCurrentPath.Substring(0, absoluteCurrentPath.IndexOf("WebForms", StringComparison.Ordinal));
                        absoluteCurrentPath = Regex.Replace(absoluteCurrentPath, "winauth/", "", RegexOptions.IgnoreCase);
                        tennant = absoluteCurrentPath.Substring(0, absoluteCurrentPath.IndexOf("WebForms", StringComparison.Ordinal));
                        tennant = tennant.Replace("/", "");
                        // Every case-insensitive occurrence of the prefix is removed from the URL;
                        // Regex.Escape makes it match as literal text.
                        absoluteUrl = Regex.Replace(absoluteUrl, Regex.Escape(applicationName), "", RegexOptions.IgnoreCase);
                        var newHttpRequest = new HttpRequest(physicalFilePath, absoluteUrl, httpContext.Request.QueryString.ToString());
                        var newHttpResponse = new HttpResponse(new StreamWriter(new MemoryStream()));
                        var newHttpContext = new HttpContextWrapper(new HttpContext(newHttpRequest, newHttpResponse));
                        return base.GetRouteData(newHttpContext);
                    }
                }
            }
            return routeData;
        }
    }
}
