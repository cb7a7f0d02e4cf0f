using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Text.RegularExpressions;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	/// <summary>
	/// Интерсептор для получения тенанта из урла
	/// </summary>
	public class TenantRouteNew : Route
	{
		// Имя ключа для сохранения имени тенанта в RouteData
		private const string TennantRouteDataKey = "tennant";
		// Имя ключа для сохранения информации WinAuth или нет в RouteData
		private const string WinAuthRouteDataKey = "winAuth";
		// Часть урла с WinAuth
		private const string WinAuthUrlPart = "winauth";

		/// <summary>
		/// Matched exactly against Assembly.FullName, so version, culture and key token must equal
		/// those of the loaded assembly.
		/// </summary>
		private readonly string _controllerAssemblyFullName;
		private readonly string _controllerNamespace;

		/// <summary>
		/// Конструктор класса TenantRoute
		/// </summary>
		public TenantRouteNew(string controllerAssemblyFullName, string controllerNamespace, string url, IRouteHandler routeHandler)
			: base(url, routeHandler)
		{
			_controllerAssemblyFullName = controllerAssemblyFullName;
			_controllerNamespace = controllerNamespace;
			// The Namespaces token narrows controller lookup to this namespace when several
			// controllers share a name.
			DataTokens = new RouteValueDictionary();
			DataTokens["Namespaces"] = new[] { controllerNamespace };
		}

		/// <summary>
		/// Конструктор класса TenantRoute
		/// </summary>
		public TenantRouteNew(string controllerAssemblyFullName, string controllerNamespace, string url, RouteValueDictionary defaults, IRouteHandler routeHandler)
			: base(url, defaults, routeHandler)
		{
			_controllerAssemblyFullName = controllerAssemblyFullName;
			_controllerNamespace = controllerNamespace;
			DataTokens = new RouteValueDictionary();
			DataTokens["Namespaces"] = new[] { controllerNamespace };
		}

		/// <summary>
		/// Конструктор класса TenantRoute
		/// </summary>
		public TenantRouteNew(string controllerAssemblyFullName, string controllerNamespace, string url, RouteValueDictionary defaults, RouteValueDictionary constraints, IRouteHandler routeHandler)
			: base(url, defaults, constraints, routeHandler)
		{
			_controllerAssemblyFullName = controllerAssemblyFullName;
			_controllerNamespace = controllerNamespace;
			DataTokens = new RouteValueDictionary();
			DataTokens["Namespaces"] = new[] { controllerNamespace };
		}

		/// <summary>
		/// Конструктор класса TenantRoute
		/// </summary>
		public TenantRouteNew(string controllerAssemblyFullName, string controllerNamespace, string url, RouteValueDictionary defaults, RouteValueDictionary constraints,
			RouteValueDictionary dataTokens, IRouteHandler routeHandler)
			: base(url, defaults, constraints, dataTokens, routeHandler)
		{
			_controllerAssemblyFullName = controllerAssemblyFullName;
			_controllerNamespace = controllerNamespace;
			// The Namespaces entry always replaces any value passed in dataTokens.
			DataTokens = dataTokens ?? new RouteValueDictionary();
			DataTokens["Namespaces"] = new[] { controllerNamespace };
		}

		/// <summary>
		/// Unified ASP.NET routing
		/// Used on every request
		/// Tennant value extraction
		/// </summary>
		/// <returns>A <see cref="RouteData"/> instance that represents the action to be taken by MvcHandler 
		/// or null if we can not find controller and action (will be displayed 404 error)
		/// </returns>
		public override RouteData GetRouteData(HttpContextBase httpContext)
		{
			string tennant;
			// Any occurrence of "winauth" in the path counts, case-insensitive. For example,
			// "~/acme/WinAuthReport" also sets the flag.
			bool isWinAuth = httpContext.Request.AppRelativeCurrentExecutionFilePath.IndexOf(WinAuthUrlPart,StringComparison.OrdinalIgnoreCase)>=0;

			if (isWinAuth)
			{
				string urlStr = httpContext.Request.Url.ToString();
				// Removes "winauth" and an optional following slash from the whole URL string.
				// Routing then sees the path as if that segment were absent.
				urlStr = Regex.Replace(urlStr, $"{WinAuthUrlPart}/?", "", RegexOptions.IgnoreCase);					
				// Substitute context for routing only; its response writes to a memory stream that
				// is never sent.
				var request = new HttpRequest(httpContext.Request.FilePath, urlStr, httpContext.Request.QueryString.ToString());
				var response = new HttpResponse(new StreamWriter(new MemoryStream()));
				httpContext = new HttpContextWrapper(new HttpContext(request, response));
			}
			RouteData result = GetRouteDataConstRoute(httpContext, out tennant);				
			if (result != null)
			{
				// Values.Add throws if the route already produced "tennant" or "winAuth", so URL
				// patterns must not use these names.
				result.Values.Add(TennantRouteDataKey, tennant);
				result.Values.Add(WinAuthRouteDataKey , isWinAuth);				
			}

			return result;
		}

		/// <summary>
		/// Validates and replaces URL
		/// It is invoked by Url.Action to link on generated in view page
		/// </summary>
		public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
		{
			VirtualPathData result = base.GetVirtualPath(requestContext, values);
			if (result != null)
			{
				//tennant
				object tennantObj;
				if (requestContext.RouteData.Values.TryGetValue(TennantRouteDataKey, out tennantObj))
				{
					string tennant = Convert.ToString(tennantObj);
					if (!string.IsNullOrEmpty(tennant))
						result.VirtualPath = tennant  + "/" + result.VirtualPath;
				}
				//win auth
				object winAuthObj;
				if(!requestContext.RouteData.Values.TryGetValue(WinAuthRouteDataKey, out winAuthObj))
					return result;
				// Skips the prefix if "winauth" already occurs anywhere in the path. The stored
				// value must be a boxed bool, or the cast throws.
				if((bool)winAuthObj && result.VirtualPath.IndexOf(WinAuthUrlPart, StringComparison.OrdinalIgnoreCase) < 0)
					result.VirtualPath = WinAuthUrlPart + @"/" + result.VirtualPath;

			}
			return result;
		}

		private bool CheckControllerActionExistance(string controllerName, string actionName)
		{
			// search for the assembly
			// if controller is not found in that assembly - return false
			var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == _controllerAssemblyFullName);
			if (assembly == null)
				return false;

			// search for the controller
			// if more that one controller with this name exists, choose one by namespaces
			var controllerTypes = assembly.GetTypes().Where(t => t.Name.Equals(controllerName + "Controller", StringComparison.InvariantCultureIgnoreCase)).ToArray();
			if (controllerTypes.Length == 0)
				return false;
			Type controllerType = null;
			if (controllerTypes.Length == 1)
			{
				controllerType = controllerTypes[0];
			}
			else
			{
				var expectedControllerType = string.Format("{0}.{1}Controller", _controllerNamespace, controllerName);
				// With several candidates, only the one in _controllerNamespace is accepted. If
				// none is there, the route is rejected.
				controllerType = assembly.GetType(expectedControllerType, false, true);
			}

			// search for the action
			// if controller is not found - return false
			MethodInfo action = null;
			if (controllerType != null)
			{
			    action =
			        controllerType.GetMethods()
			            .Where(method =>method.IsPublic && !method.IsDefined(typeof(NonActionAttribute)))
						.FirstOrDefault(x => x.Name.Equals(actionName, StringComparison.InvariantCultureIgnoreCase));
			}
			return controllerType != null && action != null;
		}

		/// <summary>
		/// Unified ASP.NET routing
		/// Used on every request
		/// </summary>
		/// <returns>A <see cref="RouteData"/> instance that represents the action to be taken by MvcHandler 
		/// or null if we can not find controller and action (will be displayed 404 error)
		/// </returns>
		private RouteData GetRouteDataConstRoute(HttpContextBase httpContext, out string tennant)
		{
			// The first attempt treats the whole path as a plain route. The first segment is taken
			// as a tenant only after this fails.
			RouteData result = base.GetRouteData(httpContext);
			tennant = string.Empty;

			// method will return NULL if we unable to extract controller and action names from url 
			// or if we can not find this controller or action  - if so than let's call
			// getRouteData one more time, but without tennant
            CheckRouteData(ref result);
			if (result == null)
			{
				if (httpContext.Request.Url == null)
					return null;
				string urlStr = httpContext.Request.Url.ToString();
				// Drops the leading "~/" of the app-relative path.
				var appRelativePath = httpContext.Request.AppRelativeCurrentExecutionFilePath.Substring(2);
				if (appRelativePath.Length > 0)
				{
					int tennantValueSpliterPos = appRelativePath.IndexOf("/", StringComparison.Ordinal);
					string urlWithoutTenant;
					// "acme/Home/Index" gives tenant "acme" and remainder "Home/Index". "acme" or
					// "acme/" gives tenant "acme" and an empty remainder, so the route defaults
					// apply.
					if (tennantValueSpliterPos > 0 && tennantValueSpliterPos != appRelativePath.Length - 1)
					{
						urlWithoutTenant = appRelativePath.Substring(tennantValueSpliterPos + 1);
						tennant = appRelativePath.Substring(0, tennantValueSpliterPos);
					}
					else
					{
						urlWithoutTenant = "";
						tennant = tennantValueSpliterPos != appRelativePath.Length - 1 ? appRelativePath : appRelativePath.Substring(0, appRelativePath.Length - 1);
					}
					// The search starts after scheme and authority, so text in the host name is
					// never replaced. Only the first occurrence is swapped.
					var tenantPos = urlStr.IndexOf(appRelativePath, httpContext.Request.Url.GetLeftPart(UriPartial.Authority).Length, StringComparison.Ordinal);
					if (tenantPos >= 0)
						urlStr = urlStr.Remove(tenantPos, appRelativePath.Length).Insert(tenantPos, urlWithoutTenant);
					var request = new HttpRequest(httpContext.Request.FilePath, urlStr, httpContext.Request.QueryString.ToString());
					var response = new HttpResponse(new StreamWriter(new MemoryStream()));
					var newContext = new HttpContextWrapper(new HttpContext(request, response));
					result = base.GetRouteData(newContext);
                    // If this second pass also fails, null is returned and the parsed tenant is
                    // discarded by GetRouteData.
                    CheckRouteData(ref result);
                }
			}
			return result;
		}

        /// <summary>
        /// Проверка маршрута на существование контроллера и action
        /// </summary>
        /// <param name="routeData">данные о маршруте</param>
        private void CheckRouteData(ref RouteData routeData)
        {
            if (routeData != null)
            {
                // getting controller and action name
                object controllerName;
                routeData.Values.TryGetValue("controller", out controllerName);
                object actionName;
                routeData.Values.TryGetValue("action", out actionName);

                // controller and action names must be non-empty
                var controllerNameStr = Convert.ToString(controllerName);
                var actionNameStr = Convert.ToString(actionName);
                // A missing controller rejects the route. A missing action falls back to "Index"
                // for the existence check only; RouteData itself is left unchanged.
                if (string.IsNullOrEmpty(controllerNameStr))
                {
                    routeData = null;
                    return;
                }
                // if action name is not filled - let's set it as index by default
                if (string.IsNullOrEmpty(actionNameStr))
                    actionNameStr = "Index";
                //Проверка существования Controller и action в маршруте
                if (!CheckControllerActionExistance(controllerNameStr, actionNameStr))
                {
                    routeData = null;
                }
            }
        }
    }
}
