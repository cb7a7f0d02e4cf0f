/*
 * Accepts a route only when its controller name resolves to a type in this assembly and that type
 * has a public method named after the action.
 */
using System.Reflection;
using System.Web.Optimization;
using System.Web.Routing;

namespace Torlatix.WelleLia.Verification
{
	public class RouteConstraint : IRouteConstraint
	{
		public bool Match(
			System.Web.HttpContextBase httpContext,
			Route route,
			string parameterName,
			System.Web.Routing.RouteValueDictionary values,
			RouteDirection routeDirection)
		{
			var actionName = values["action"] as string;
			var controllerName = values["controller"] as string;
			// For example, controller "Project" is looked up as
			// Torlatix.WelleLia.Verification.Controllers.ProjectController.
			var controllerTypeName = $"Torlatix.WelleLia.Verification.Controllers.{controllerName}Controller";
			var controllerType = Assembly.GetExecutingAssembly().GetType(controllerTypeName);

			return
				controllerType != null &&
				controllerType.GetMethod(actionName) != null;
		}
	}
}
