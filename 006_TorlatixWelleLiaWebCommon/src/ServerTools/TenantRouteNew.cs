using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Routing;
using System.Web.Mvc;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	/// <summary>
	/// Класс с маршрутами - вариация Route с провекой что контроллер существует
	/// </summary>
	public class TenantRouteNew : Route
	{
		/// <summary>
		/// Route value keys carry the tenant prefix and the Windows-login flag from GetRouteData to
		/// GetVirtualPath, so both methods must use the same names.
		/// </summary>
		private const string TennantRouteDataKey = "tennant";
		private const string WinAuthRouteDataKey = "winAuth";
		/// <summary>
		/// URL segment that marks a Windows-login request; it is stripped before matching and put
		/// back in front of generated paths.
		/// </summary>
		private const string WinAuthUrlPart = "winauth";

		/// <summary>
		/// Only controllers from the loaded assembly with exactly this full name count when a match
		/// is checked.
		/// </summary>
		private readonly string _controllerAssemblyFullName;
		private readonly string _controllerNamespace;

		/// <summary>
		/// Конструктор маршрута
		/// </summary>
		/// <param name="controllerAssemblyFullName">Полное имя сборки (можно получить так: WebCommon.ServerTools.TenantRouteNew.GetControllerAssemblyFullName(typeof(myclass)) )</param>
		/// <param name="controllerNamespace">Пространтсво имен контроллеров</param>
		/// <param name="url">Url-шаблон для данного маршрута</param>
		/// <param name="routeHandler">Обработчик маршрута</param>
		public TenantRouteNew(string controllerAssemblyFullName, string controllerNamespace, string url, IRouteHandler routeHandler)
			: base(url, routeHandler)
		{
			_controllerAssemblyFullName = controllerAssemblyFullName;
			_controllerNamespace = controllerNamespace;
			// The namespace token limits controller lookup to one namespace.
			DataTokens = new RouteValueDictionary();
			DataTokens["Namespaces"] = new[] { controllerNamespace };
		}

		/// <summary>
		/// Конструктор маршрута
		/// </summary>
		/// <param name="controllerAssemblyFullName">Полное имя сборки (можно получить так: WebCommon.ServerTools.TenantRouteNew.GetControllerAssemblyFullName(typeof(myclass)) )</param>
		/// <param name="controllerNamespace">Пространтсво имен контроллеров</param>
		/// <param name="url">Url-шаблон для данного маршрута</param>
		/// <param name="defaults">значения по умолчанию для частей url-строки маршрута</param>
		/// <param name="routeHandler">Обработчик маршрута</param>
		public TenantRouteNew(string controllerAssemblyFullName, string controllerNamespace, string url, RouteValueDictionary defaults, IRouteHandler routeHandler)
			: base(url, defaults, routeHandler)
		{
			_controllerAssemblyFullName = controllerAssemblyFullName;
			_controllerNamespace = controllerNamespace;
			DataTokens = new RouteValueDictionary();
			DataTokens["Namespaces"] = new[] { controllerNamespace };
		}

		/// <summary>
		/// Конструктор маршрута
		/// </summary>
		/// <param name="controllerAssemblyFullName">Полное имя сборки (можно получить так: WebCommon.ServerTools.TenantRouteNew.GetControllerAssemblyFullName(typeof(myclass)) )</param>
		/// <param name="controllerNamespace">Пространтсво имен контроллеров</param>
		/// <param name="url">Url-шаблон для данного маршрута</param>
		/// <param name="defaults">значения по умолчанию для частей url-строки маршрута</param>
		/// <param name="constraints">Регулярные выражения, для определения значений url-строки для отнесения маршрута к типу запроса</param>
		/// <param name="routeHandler">Обработчик маршрута</param>
		public TenantRouteNew(string controllerAssemblyFullName, string controllerNamespace, string url, RouteValueDictionary defaults, RouteValueDictionary constraints, IRouteHandler routeHandler)
			: base(url, defaults, constraints, routeHandler)
		{
			_controllerAssemblyFullName = controllerAssemblyFullName;
			_controllerNamespace = controllerNamespace;
			DataTokens = new RouteValueDictionary();
			DataTokens["Namespaces"] = new[] { controllerNamespace };
		}

		/// <summary>
		/// Конструктор маршрута
		/// </summary>
		/// <param name="controllerAssemblyFullName">Полное имя сборки (можно получить так: WebCommon.ServerTools.TenantRouteNew.GetControllerAssemblyFullName(typeof(myclass)) )</param>
		/// <param name="controllerNamespace">Пространтсво имен контроллеров</param>
		/// <param name="url">Url-шаблон для данного маршрута</param>
		/// <param name="defaults">значения по умолчанию для частей url-строки маршрута</param>
		/// <param name="constraints">Регулярные выражения, для определения значений url-строки для отнесения маршрута к типу запроса</param>
		/// <param name="dataTokens">Значения, которые не будут связываться с URL-параметрами, но которые можно получить в процессе разбора маршрута</param>
		/// <param name="routeHandler">Обработчик маршрута</param>
		public TenantRouteNew(string controllerAssemblyFullName, string controllerNamespace, string url, RouteValueDictionary defaults, RouteValueDictionary constraints, RouteValueDictionary dataTokens, IRouteHandler routeHandler)
			: base(url, defaults, constraints, dataTokens, routeHandler)
		{
			_controllerAssemblyFullName = controllerAssemblyFullName;
			_controllerNamespace = controllerNamespace;
			DataTokens = dataTokens ?? new RouteValueDictionary();
			DataTokens["Namespaces"] = new[] { controllerNamespace };
		}

        /// <summary>
        /// Main routing method
        /// </summary>
        /// <param name="httpContext">Http context</param>
        /// <returns>Route information, or null if this route not applicable</returns>
        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
			UrlHelper urlHelper = new UrlHelper(httpContext.Request);
			// The Windows-login segment is removed before matching, so the same URL template
			// serves both "winauth/..." and plain paths.
			bool winAuth = urlHelper.RelPart_FindAndRemoveFirst(WinAuthUrlPart);
			if (winAuth)
            {
				// A fresh context is built because the request URL cannot be changed in place;
				// matching then runs on the shortened URL.
				httpContext = CreateHttpContextWrapper(httpContext.Request.FilePath, urlHelper.FullUrl, httpContext.Request.QueryString.ToString());
			}

			// Matching is tried first without a tenant prefix and only then with the first segment
			// taken as the tenant.
			RouteData route = GetRouteDataConstRoute(httpContext, out var tennant);

            if (route != null)
            {
                // Add throws if a value named "tennant" or "winAuth" already exists, so URL
                // templates must not use these parameter names.
                route.Values.Add(TennantRouteDataKey, tennant);
                route.Values.Add(WinAuthRouteDataKey, winAuth);
            }

            return route;
        }

        /// <summary>
        /// Generation of virtual path
        /// </summary>
        /// <param name="requestContext">Request context</param>
        /// <param name="values">Route parameter values</param>
        /// <returns>Virtual path information</returns>
        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
		{
			VirtualPathData vpd = base.GetVirtualPath(requestContext, values);
			if (vpd != null)
			{
				// Paths are built from the current request's route values, so links stay under the
				// same tenant and login mode. Example: tenant "12", path "Home/Index" and winAuth
				// true give "winauth/12/Home/Index".
				object tennantObj;

				if (requestContext.RouteData.Values.TryGetValue(TennantRouteDataKey, out tennantObj))
				{
					string tennant = Convert.ToString(tennantObj);
					if (!string.IsNullOrEmpty(tennant))
					{
						vpd.VirtualPath = tennant + "/" + vpd.VirtualPath;
					}
				}

				object winAuthObj;
				if (!requestContext.RouteData.Values.TryGetValue(WinAuthRouteDataKey, out winAuthObj))
				{
					return vpd;
				}

				// Requests not matched by this route carry no flag; the cast assumes the value is
				// a bool. The check is case-insensitive and matches anywhere in the path, so a
				// path already containing "winauth" is left as is.
				if ((bool)winAuthObj && vpd.VirtualPath.IndexOf(WinAuthUrlPart, StringComparison.OrdinalIgnoreCase) < 0)
				{
					vpd.VirtualPath = WinAuthUrlPart + "/" + vpd.VirtualPath;
				}
			}

			return vpd;
		}

        #region internal routing service methods

        /// <summary>
        /// Routing with constant controllers
        /// </summary>
        /// <param name="httpContext">Request's Http context</param>
        /// <param name="tennant">1st part of url - possible tennant number</param>
        /// <returns>Route information, or null if this route not applicable</returns>
        private RouteData GetRouteDataConstRoute(HttpContextBase httpContext, out string tennant)
		{
			RouteData route = base.GetRouteData(httpContext);
			tennant = string.Empty;
			CheckRouteData(ref route);

			if (route == null)
			{
				if (httpContext.Request.Url == null)
				{
					return null;
				}

				UrlHelper urlHelper = new UrlHelper(httpContext.Request);
				// Only the first segment may be a tenant; if the rest still does not match, null
				// is returned and the tenant value is not used.
				if (urlHelper.RelPartsLength > 0)
				{
					tennant = urlHelper.RelPart_Get(0);
					urlHelper.RelPart_RemoveFirst();
					route = base.GetRouteData(CreateHttpContextWrapper(httpContext.Request.FilePath, urlHelper.FullUrl, httpContext.Request.QueryString.ToString()));
					CheckRouteData(ref route);
				}
			}

			return route;
		}

		/// <summary>
		/// Searching for controler and action in all currently-relevant assemblies
		/// </summary>
		/// <param name="controllerName">Controller's name</param>
		/// <param name="actionName">Action's name</param>
		/// <returns></returns>
		private bool CheckControllerActionExistance(string controllerName, string actionName)
		{
			var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.FullName == _controllerAssemblyFullName);
			if (assembly == null)
			{
				return false;
			}

			var types = assembly.GetTypes()
			   .Where(t => t.Name.Equals(controllerName + "Controller", StringComparison.InvariantCultureIgnoreCase))
			   .ToArray();
			Type targetType = null;
			if (types.Length == 0)
			{
				return false;
			}

			// A single match by short name is accepted from any namespace; only when names collide
			// is the configured namespace used to choose one type.
			if (types.Length == 1)
			{
				targetType = types[0];
			}
			else
			{
				string typeFullName = string.Format("{0}.{1}Controller", _controllerNamespace, controllerName);
				targetType = assembly.GetType(typeFullName, false, true);
			}

			MethodInfo targetMethod = null;
			if (targetType != null)
			{
				targetMethod = targetType.GetMethods()
					.Where(method => method.IsPublic && !method.IsDefined(typeof(NonActionAttribute)))
					.FirstOrDefault(x => x.Name.Equals(actionName, StringComparison.InvariantCultureIgnoreCase));
			}

			return targetType != null && targetMethod != null;
		}

		/// <summary>
		/// Creates new HttpContextWrapper instance (dublicate original HttpContextWrapper code)
		/// <note>This code based on AnySolution from that topic:
		/// http://stackoverflow.com/questions/1202348/how-to-instantiate-asp-net-httpcontext-directly</note>
		/// </summary>
		/// <param name="filename">file name</param>
		/// <param name="url">Web url</param>
		/// <param name="queryString">Query string</param>
		/// <returns>New instance</returns>
		private HttpContextWrapper CreateHttpContextWrapper(string filename, string url, string queryString)
		{
			// Built on a worker request that reports the whole URL path as the file path: a request
			// made from the URL alone keeps no path under Mono. The output goes to a throwaway
			// writer; only the request part is needed for matching.
			return new HttpContextWrapper(new HttpContext(new UrlWorkerRequest(url, queryString)));
		}

		private sealed class UrlWorkerRequest : System.Web.Hosting.SimpleWorkerRequest
		{
			private readonly string _path;

			public UrlWorkerRequest(string url, string queryString)
				: base(string.Empty, queryString, TextWriter.Null)
			{
				_path = Uri.UnescapeDataString(new Uri(url).AbsolutePath);
			}

			public override string GetUriPath() => _path;

			public override string GetFilePath() => _path;

			public override string GetPathInfo() => string.Empty;
		}

		/// <summary>
		/// Validates route data
		/// </summary>
		/// <param name="routeData"></param>
		private void CheckRouteData(ref RouteData routeData)
		{
			if (routeData != null)
			{
				object controllerObj;
				object actionObj;

				routeData.Values.TryGetValue("controller", out controllerObj);
				routeData.Values.TryGetValue("action", out actionObj);
				var controller = Convert.ToString(controllerObj);
				var action = Convert.ToString(actionObj);

				if (string.IsNullOrEmpty(controller))
				{
					routeData = null;
					return;
				}

				if (string.IsNullOrEmpty(action))
				{
					// A missing action is checked as "Index".
					action = "Index";
				}

				if (!CheckControllerActionExistance(controller, action))
				{
					routeData = null;
				}
			}
		}

		#endregion
	}

	/// <summary>
	/// Класс с маршрутами - вариация Route без провекой что контроллер существует
	/// </summary>
	public class TenantRouteSimple : Route
	{
		private const string TennantRouteDataKey = "tennant";
		private const string WinAuthRouteDataKey = "winAuth";
		private const string WinAuthUrlPart = "winauth";


		/// <summary>
		/// Конструктор маршрута
		/// </summary>
		/// <param name="url">Url-шаблон для данного маршрута</param>
		/// <param name="routeHandler">Обработчик маршрута</param>
		public TenantRouteSimple(string url, IRouteHandler routeHandler)
			: base(url, routeHandler)
		{
		}

		/// <summary>
		/// Конструктор маршрута
		/// </summary>
		/// <param name="url">Url-шаблон для данного маршрута</param>
		/// <param name="defaults">значения по умолчанию для частей url-строки маршрута</param>
		/// <param name="routeHandler">Обработчик маршрута</param>
		public TenantRouteSimple(string url, RouteValueDictionary defaults, IRouteHandler routeHandler)
			: base(url, defaults, routeHandler)
		{
		}

		/// <summary>
		/// Конструктор маршрута
		/// </summary>
		/// <param name="url">Url-шаблон для данного маршрута</param>
		/// <param name="defaults">значения по умолчанию для частей url-строки маршрута</param>
		/// <param name="constraints">Регулярные выражения, для определения значений url-строки для отнесения маршрута к типу запроса</param>
		/// <param name="routeHandler">Обработчик маршрута</param>
		public TenantRouteSimple(string url, RouteValueDictionary defaults, RouteValueDictionary constraints, IRouteHandler routeHandler)
			: base(url, defaults, constraints, routeHandler)
		{
		}

		/// <summary>
		/// Конструктор маршрута
		/// </summary>
		/// <param name="url">Url-шаблон для данного маршрута</param>
		/// <param name="defaults">значения по умолчанию для частей url-строки маршрута</param>
		/// <param name="constraints">Регулярные выражения, для определения значений url-строки для отнесения маршрута к типу запроса</param>
		/// <param name="dataTokens">Значения, которые не будут связываться с URL-параметрами, но которые можно получить в процессе разбора маршрута</param>
		/// <param name="routeHandler">Обработчик маршрута</param>
		public TenantRouteSimple(string url, RouteValueDictionary defaults, RouteValueDictionary constraints, RouteValueDictionary dataTokens, IRouteHandler routeHandler)
			: base(url, defaults, constraints, dataTokens, routeHandler)
		{
		}

		/// <summary>
		/// Generation of virtual path
		/// </summary>
		/// <param name="requestContext">Request context</param>
		/// <param name="values">Route parameter values</param>
		/// <returns>Virtual path information</returns>
		public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
		{
			VirtualPathData vpd = base.GetVirtualPath(requestContext, values);
			if (vpd == null)
			{
				return vpd;
			}

			object tennantObj;

			if (requestContext.RouteData.Values.TryGetValue(TennantRouteDataKey, out tennantObj))
			{
				string tennant = Convert.ToString(tennantObj);
				if (!string.IsNullOrEmpty(tennant))
				{
					vpd.VirtualPath = tennant + "/" + vpd.VirtualPath;
				}
			}

			object winAuthObj;
			if (!requestContext.RouteData.Values.TryGetValue(WinAuthRouteDataKey, out winAuthObj))
			{
				return vpd;
			}

			if ((bool)winAuthObj && vpd.VirtualPath.IndexOf(WinAuthUrlPart, StringComparison.OrdinalIgnoreCase) < 0)
			{
				vpd.VirtualPath = WinAuthUrlPart + "/" + vpd.VirtualPath;
			}

			return vpd;
		}
	}
}
