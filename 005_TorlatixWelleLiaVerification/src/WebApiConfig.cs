using System.Web.Http;

namespace Torlatix.WelleLia.Verification
{
	public static class WebApiConfig
	{
		public static void Register(HttpConfiguration config)
		{
			// The API controllers of this site are MVC controllers; Web API serves only attribute
			// routes.
			config.MapHttpAttributeRoutes();
			// Application_Start calls this directly rather than through GlobalConfiguration.Configure,
			// so the routes are built here.
			config.EnsureInitialized();
		}
	}
}
