/*
 * Registers URL routes in the order ASP.NET tries them, and the first route that matches handles
 * the request. Two ignore rules come first. Eight Verification-default routes follow, only for the
 * WebCapture and WebVerification station types. Three tenant routes are registered for every
 * station type.
 */
using System;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.WebCommon.ServerTools;

namespace Torlatix.WelleLia.Verification
{
	public class RouteConfig
	{
		public static void RegisterRoutes(RouteCollection routes, StationType stationType)
		{
			routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
			routes.IgnoreRoute("Help/{*relpath}");

			// For any other station type, only the ignore rules and the last three routes exist.
			if (stationType == StationType.WebCapture || stationType == StationType.WebVerification)
			{
				// The winAuth-prefixed routes are registered before the unprefixed ones, so a
				// winAuth URL reaches them first and gets winAuth = true.
				routes.MapRoute(
				   "WinAuthControllerAction",
				   "winAuth/{controller}/{action}",
				   new { controller = "Verification", winAuth = true },
				   new { route = new RouteConstraint() }
			   );

				// There is no action default, so "winAuth/Check" is too short for the route above
				// and matches here as controller Verification, action Check.
				routes.MapRoute(
					"WinAuthAction",
					"winAuth/{action}",
					new { controller = "Verification", winAuth = true },
					new { route = new RouteConstraint() }
				);

				// Three-segment winAuth URLs try the controller/action route first, so this route
				// sees them only when that route declines.
				routes.MapRoute(
				   "TennantWinAuthControllerAction",
				   "winAuth/{tennant}/{controller}/{action}",
				   new { controller = "Verification", winAuth = true },
				   new { route = new RouteConstraint() }
			   );

				routes.MapRoute(
					"TennantWinAuthAction",
					"winAuth/{tennant}/{action}",
					new { controller = "Verification", winAuth = true },
					new { route = new RouteConstraint() }
				);

				routes.MapRoute(
				   "ControllerAction",
				   "{controller}/{action}",
				   new { controller = "Verification" },
				   new { route = new RouteConstraint() }
			   );

				routes.MapRoute(
					"Action",
					"{action}",
					new { controller = "Verification" },
					new { route = new RouteConstraint() }
				);

				routes.MapRoute(
				   "TennantControllerAction",
				   "{tennant}/{controller}/{action}",
				   new { controller = "Verification" },
				   new { route = new RouteConstraint() }
			   );

				routes.MapRoute(
					"TennantAction",
					"{tennant}/{action}",
					new { controller = "Verification" },
					new { route = new RouteConstraint() }
				);
			}

			string assemblyName = Assembly.GetExecutingAssembly().FullName;
			string controllersNamespace = "Torlatix.WelleLia.Verification.Controllers";

			//	для отсутствующих в пространстве имен контроллеров
			routes.Add(
				 "Common",
				new TenantRouteNew(
					assemblyName,
					controllersNamespace,
					"{controller}/{action}",
					new RouteValueDictionary() { { "controller", "Home" }, { "action", "Index" } },
					new MvcRouteHandler()));

			// Shares the pattern of the Common route but is tried after it, so it handles only
			// URLs that Common does not match.
			routes.Add(
				 "Default",
				new TenantRouteSimple(
					"{controller}/{action}",
					new RouteValueDictionary() { { "controller", "Verification" }, { "action", "Index" } },
					new MvcRouteHandler()));

			// Registered last with only an action default, so it is tried after every other route.
			routes.Add(
				 "DefaultAction",
				new TenantRouteSimple(
					"{action}",
					new RouteValueDictionary() { { "action", "Index" } },
					new MvcRouteHandler()));
		}
	}
}
