/*
 * Registers the BatchLayout module's URL route and its script and style bundles at startup. Start
 * sets up the route before the bundles. Both steps write to process-wide static tables shared with
 * the rest of the application.
 */
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using Torlatix.WelleLia.WebCommon;
using Torlatix.WelleLia.WebCommon.ServerTools;


namespace Torlatix.WelleLia.BatchLayout
{
    public static class AppStart
    {
        public static void Start()
        {
            configureRoutes();
            configureBundles();
        }

        private static void configureBundles()
        {
            // Replaces the bundle system's path provider with one built around the host's current
            // provider, so the bundle paths below are resolved through it.
            BundleTable.VirtualPathProvider = new EmbeddedVirtualPathProvider(HostingEnvironment.VirtualPathProvider);

            // The script files are included in the listed order: the infrastructure models come
            // before batch.viewmodel.js, which comes before ModelInit.js.
            BundleTable.Bundles.Add(new ScriptBundle("~/BatchLayout").Include(
                                                                "~/BatchLayout/Scripts/InfrastructureModels/*.js",
                                                                "~/BatchLayout/Scripts/batch.viewmodel.js",
                                                                "~/BatchLayout/Scripts/ModelInit.js"
                ));

            BundleTable.Bundles.Add(new StyleBundle("~/BatchLayout/BatchLayoutCss")
                .Include(
                    "~/BatchLayout/Styles/*.css",
                    new ImageUrlRewrite()));
        }

        private static void configureRoutes()
        {
            var constraints = new RouteValueDictionary()
            {
                    { "moduleName", "BatchLayout" }
            };


            // Inserting at index 0 makes this route match before any route registered earlier. The
            // constraint limits it to URLs whose first segment is BatchLayout. For example,
            // BatchLayout/Styles/a.css gives file = Styles/a.css.
            RouteTable.Routes.Insert(0, new Route("{moduleName}/{*file}", new RouteValueDictionary(), constraints,
                     new EmbeddedResourceRouteHandler()));
        }       
    }
}
