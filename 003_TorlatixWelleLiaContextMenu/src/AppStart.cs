using Torlatix.WelleLia.WebCommon;
using System.Web;
using System.Web.Hosting;
using System.Web.Routing;
using System.Web.Optimization;

namespace Torlatix.WelleLia.ContextMenu
{
    public static class AppStart
    {
        public static void Start()
        {
            // Routes are registered before bundles, so resource URLs under the module folder
            // resolve through the embedded handler.
            configureRoutes();
            configureBundles();
        }

        private static void configureBundles()
        {
            //bundles serve as a placeholder for .js and .css files
            //If you replace "include" with "Add" and using list of files instead an asterisk symbol
            //the pointed out files will be available in application using: @System.Web.Optimization.Scripts.Render("~/<bundleName>")
            //otherwise pointed out resources will be accesible with tag: @Url.Content("~/<bundleName>/<resourceName>.<extension>")
            //Sample: @Url.Content("~/MyModule/Scripts/myScript.js")
            BundleTable.VirtualPathProvider = new EmbeddedVirtualPathProvider(HostingEnvironment.VirtualPathProvider);
            BundleTable.Bundles.Add(new ScriptBundle("~/ContextMenu")
                .Include("~/ContextMenu/Scripts/*.js"));
            BundleTable.Bundles.Add(new StyleBundle("~/ContextMenuCss")
                .Include("~/ContextMenu/Styles/*.css"));
        }

        private static void configureRoutes()
        {
            //razor generator was set up to provide files from "ContextMenu" folder
            //in order to properly map resources we also need to remember about changing the folder in routes,
            RouteValueDictionary constraints = new RouteValueDictionary();
            // The constraint limits the first segment to "ContextMenu"; it must match the folder
            // Razor Generator embeds from.
            constraints.Add("moduleName", "ContextMenu");

            // Inserted at index 0 so this catch-all pattern is tried before the host's own routes.
            // Only paths whose first segment is "ContextMenu" (the constraint above) are matched and
            // handed to the embedded resource handler.
            RouteTable.Routes.Insert(0, new Route(
                "{moduleName}/{*file}",
                new RouteValueDictionary(),
                constraints,
                new EmbeddedResourceRouteHandler()));
        }
    }
}
