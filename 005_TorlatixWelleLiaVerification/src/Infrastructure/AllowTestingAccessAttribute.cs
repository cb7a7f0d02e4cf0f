/*
 * Action filter that adds CORS headers before the action runs. When the resolved common config
 * names an allowed origin, it allows that origin and credentials; a null or empty origin adds no
 * headers.
 */
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.Models;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public class AllowTestingAccessAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var config = DependencyResolverExtensions.GetService<ICommonConfig>(DependencyResolver.Current);
            if (!string.IsNullOrEmpty(config.AllowedRequestOrigin))
            {
                filterContext.RequestContext.HttpContext.Response.AddHeader("Access-Control-Allow-Origin", config.AllowedRequestOrigin);
                filterContext.RequestContext.HttpContext.Response.AddHeader("Access-Control-Allow-Credentials", "true");
            }
            base.OnActionExecuting(filterContext);
        }
    }
}
