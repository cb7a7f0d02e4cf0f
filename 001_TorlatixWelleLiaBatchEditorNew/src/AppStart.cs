/*
 * Makes the batch editor's embedded scripts, styles and views available to the host web
 * application. AppStart.Start adds a route for "BatchEditorNew" paths and builds the script and
 * style bundles. RazorGeneratorMvcStart.Start puts this assembly's precompiled views ahead of the
 * other view engines.
 */
using Torlatix.WelleLia.ContextMenu;
using Torlatix.WelleLia.WebCommon;
using RazorGenerator.Mvc;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using System.Web.WebPages;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.BatchEditorNew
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
            // Bundles read files through an embedded provider that wraps the host's provider, so
            // the "~/BatchEditorNew/..." paths below are looked up through it.
            BundleTable.VirtualPathProvider = new EmbeddedVirtualPathProvider(HostingEnvironment.VirtualPathProvider);
            // All these scripts go into one bundle in the listed order: models, then adapters,
            // algorithms and finally the editor scripts.
            BundleTable.Bundles.Add(new ScriptBundle("~/BatchEditorNew").Include(
                "~/BatchEditorNew/Scripts/Models.AssemblingError.js",
                "~/BatchEditorNew/Scripts/Models.Document.js",
                "~/BatchEditorNew/Scripts/Models.ErrorSummary.js",
                "~/BatchEditorNew/Scripts/Models.HierarchyNodeModelCounter.js",
                "~/BatchEditorNew/Scripts/Models.LayoutConstants.js",
                "~/BatchEditorNew/Scripts/Models.Page.js",
                "~/BatchEditorNew/Scripts/Viewmodels.AssemblingErrorAdapter.js",
                "~/BatchEditorNew/Scripts/Viewmodels.PageCollectionAdapter.js",
                "~/BatchEditorNew/Scripts/Viewmodels.HierarchyNodeCounter.js",
                "~/BatchEditorNew/Scripts/Viewmodels.PageAdapter.js",
                "~/BatchEditorNew/Scripts/Viewmodels.DocumentAdapter.js",
                "~/BatchEditorNew/Scripts/Viewmodels.PageGroupAdapter.js",
                "~/BatchEditorNew/Scripts/Algorithms/SelectionAlgorithms.js",
                "~/BatchEditorNew/Scripts/Algorithms/StructureChangesAlgorithms.js",
                "~/BatchEditorNew/Scripts/Algorithms/DragAndDropAlgorithms.js",
                "~/BatchEditorNew/Scripts/Algorithms/ScrollingAlgorithms.js",
                "~/BatchEditorNew/Scripts/ContextOperations.js",
                "~/BatchEditorNew/Scripts/BatchEditorHotKeys.js",
                "~/BatchEditorNew/Scripts/BatchEditor.js",
                "~/BatchEditorNew/Scripts/batchEditorDataContext.js",
                "~/BatchEditorNew/Scripts/batchEditorSettings.js"
            ));
            // The wildcard takes every .css file under Styles, and the ImageUrlRewrite transform
            // is applied to each one.
            BundleTable.Bundles.Add(new StyleBundle("~/BatchEditorNew/BatchEditorCss").Include("~/BatchEditorNew/Styles/*.css", new ImageUrlRewrite()));
        }

        private static void configureRoutes()
        {
            // The route is inserted at index 0 so it is matched before the host's routes. For
            // "BatchEditorNew/Scripts/BatchEditor.js", moduleName is "BatchEditorNew" and file is
            // "Scripts/BatchEditor.js".
            RouteTable.Routes.Insert(0, new Route("{moduleName}/{*file}",
                new RouteValueDictionary(),
                new RouteValueDictionary { { "moduleName", "BatchEditorNew" } },
                new EmbeddedResourceRouteHandler()));
        }
    }

    public static class RazorGeneratorMvcStart
    {
        public static void Start()
        {
            // Physical views override precompiled ones only for local requests.
            // HttpContext.Current must exist when this runs.
            var engine = new PrecompiledMvcEngine(typeof(RazorGeneratorMvcStart).Assembly) { UsePhysicalViewsIfNewer = HttpContext.Current.Request.IsLocal };

            // The engine goes in at index 0 so these views are found before other engines' views.
            ViewEngines.Engines.Insert(0, engine);

            // StartPage lookups are done by WebPages. 
            VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);
        }
    }

}
