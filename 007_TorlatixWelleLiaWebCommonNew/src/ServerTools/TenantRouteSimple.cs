using System;
using System.Web;
using System.Web.Routing;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	/// <summary>
	/// Интерсептор для получения тенанта из урла
	/// </summary>
	public class TenantRouteSimple : Route
	{
		// Имя ключа для сохранения имени тенанта в RouteData
		private const string TennantRouteDataKey = "tennant";
		// Имя ключа для сохранения информации WinAuth или нет в RouteData
		private const string WinAuthRouteDataKey = "winAuth";
		// Часть урла с WinAuth
		private const string WinAuthUrlPart = "winauth";

		/// <summary>
		/// Incoming URLs are matched by the base Route unchanged. This class only prefixes outgoing
		/// URLs with the tennant and winAuth values found in the current RouteData.
		/// </summary>
		public TenantRouteSimple(string url, IRouteHandler routeHandler)
			: base(url, routeHandler)
		{
		}

		public TenantRouteSimple(string url, RouteValueDictionary defaults, IRouteHandler routeHandler)
			: base(url, defaults, routeHandler)
		{
		}

		public TenantRouteSimple(string url, RouteValueDictionary defaults, RouteValueDictionary constraints, IRouteHandler routeHandler)
			: base(url, defaults, constraints, routeHandler)
		{
		}

		public TenantRouteSimple(string url, RouteValueDictionary defaults, RouteValueDictionary constraints,
			RouteValueDictionary dataTokens, IRouteHandler routeHandler)
			: base(url, defaults, constraints, dataTokens, routeHandler)
		{
		}

		/// <summary>
		/// Validates and replaces URL
		/// It is invoked by Url.Action to link on generated in view page
		/// </summary>
		public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values)
		{
			VirtualPathData result = base.GetVirtualPath(requestContext, values);
			if (result == null)
			{
				return result;
			}
			//tennant
			object tennantObj;
			if (requestContext.RouteData.Values.TryGetValue(TennantRouteDataKey, out tennantObj))
			{
				string tennant = Convert.ToString(tennantObj);
				if (!string.IsNullOrEmpty(tennant))
					result.VirtualPath = tennant + "/" + result.VirtualPath;
			}
			//win auth
			object winAuthObj;
			// Without a winAuth value the tenant prefix is still applied. With one, it must be a
			// boxed bool, or the cast below throws.
			if (!requestContext.RouteData.Values.TryGetValue(WinAuthRouteDataKey, out winAuthObj))
				return result;
			// Applied after the tenant, so the result reads "winauth/acme/Home/Index".
			if ((bool)winAuthObj && result.VirtualPath.IndexOf(WinAuthUrlPart, StringComparison.OrdinalIgnoreCase) < 0)
				result.VirtualPath = WinAuthUrlPart + @"/" + result.VirtualPath;
			return result;
		}
	}
}
