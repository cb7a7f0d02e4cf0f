/*
 * Sets up, at application start, how files embedded in the WebCommon assembly are served: a
 * catch-all route answers direct requests, and a path provider lets the optimization bundles read
 * those files. Start sets up the route first, then the bundles.
 */
using System.Web.Hosting;
using System.Web.Optimization;
using System.Web.Routing;
using Torlatix.WelleLia.WebCommon.ServerTools;

namespace Torlatix.WelleLia.WebCommon
{
	public static class AppStart
	{
		public static void Start()
		{
			configureRoutes();
			configureBundles();
		}

		static void configureBundles()
		{
			// Wraps the hosting provider, so bundle paths under "~/WebCommon/" come from embedded
			// resources and every other path still falls through to it.
			BundleTable.VirtualPathProvider = new EmbeddedVirtualPathProvider(HostingEnvironment.VirtualPathProvider);

			// The layouts (Markup/Layouts) render these bundles.
			BundleTable.Bundles.Add(new StyleBundle("~/WebCommon/WebCommonLayoutsCSS")
				.Include("~/WebCommon/Styles/HeaderStyles.css", new ImageUrlRewrite())
				.Include("~/WebCommon/Styles/footerStyles.css", new ImageUrlRewrite())
			);
			foreach (var layout in new[] { "MainMaster", "OperatorMaster", "ProjectMaster", "BatchMaster" })
			{
				BundleTable.Bundles.Add(new ScriptBundle("~/WebCommon/" + layout + "ViewModel.js")
					.Include("~/WebCommon/Scripts/Layouts/" + layout + "ViewModel.js"));
			}
		}

		private static void configureRoutes()
		{
			var constraints = new RouteValueDictionary();
			constraints.Add("moduleName", "WebCommon");
			// The route goes in at position 0 so it is tried before every other route, and the
			// constraint admits only requests whose first segment is WebCommon.
			RouteTable.Routes.Insert(0, new Route("{moduleName}/{*file}",
				new RouteValueDictionary(),
				constraints,
				new EmbeddedResourceRouteHandler()
			));
		}
	}
}
