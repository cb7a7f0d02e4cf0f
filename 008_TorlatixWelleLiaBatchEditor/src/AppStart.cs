/*
 * Registers, before the application starts, a route that sends any URL whose first segment is
 * "BatchEditor" to an embedded-resource handler, and two bundles, one of scripts and one of
 * styles, whose files are resolved through an embedded-resource path provider. Start sets up the
 * route first and the bundles second. The markup helpers render these bundles by the same virtual
 * paths, so renaming "~/BatchEditor" or "~/BatchEditor/BatchEditorCss" here means renaming them
 * there too.
 */
using Torlatix.WelleLia.WebCommon;
using System.Web.Routing;
using System.Web.Mvc;
using System.Web.Mvc.Routing;
using System.Web.Optimization;
using System.Web.Hosting;
using Torlatix.WelleLia.WebCommon.ServerTools;

[assembly:WebActivatorEx.PreApplicationStartMethod(typeof(Torlatix.WelleLia.BatchEditor.AppStart), "Start")]
namespace Torlatix.WelleLia.BatchEditor {
	public static class AppStart {
		public static void Start() {
			configureRoutes();
			configureBundles();
		}

		private static void configureBundles() {
			// The host's own provider is wrapped so that the bundle paths below can be resolved
			// through the embedded-resource provider.
			BundleTable.VirtualPathProvider = new EmbeddedVirtualPathProvider(HostingEnvironment.VirtualPathProvider);
			// Scripts are bundled in the listed order, so a file must stay after any file it
			// depends on.
			BundleTable.Bundles.Add(new ScriptBundle("~/BatchEditor").Include(
				"~/BatchEditor/Scripts/Models.AssemblingError.js",
				"~/BatchEditor/Scripts/Models.Document.js",
				"~/BatchEditor/Scripts/Models.ErrorSummary.js",
                "~/BatchEditor/Scripts/Models.HierarchyNodeModelCounter.js",
                "~/BatchEditor/Scripts/Models.LayoutConstants.js",
				"~/BatchEditor/Scripts/Models.Page.js",
				"~/BatchEditor/Scripts/Viewmodels.AssemblingErrorAdapter.js",
				"~/BatchEditor/Scripts/Viewmodels.PageCollectionAdapter.js",
                "~/BatchEditor/Scripts/Viewmodels.HierarchyNodeCounter.js",
                "~/BatchEditor/Scripts/Viewmodels.PageAdapter.js",
				"~/BatchEditor/Scripts/Viewmodels.DocumentAdapter.js",
				"~/BatchEditor/Scripts/Viewmodels.PageGroupAdapter.js",
				"~/BatchEditor/Scripts/Algorithms/SelectionAlgorithms.js",
				"~/BatchEditor/Scripts/Algorithms/StructureChangesAlgorithms.js",
				"~/BatchEditor/Scripts/Algorithms/DragAndDropAlgorithms.js",
				"~/BatchEditor/Scripts/Algorithms/ScrollingAlgorithms.js",
				"~/BatchEditor/Scripts/ContextOperations.js",
                "~/BatchEditor/Scripts/BatchEditorHotKeys.js",
				"~/BatchEditor/Scripts/BatchEditor.js",
				"~/BatchEditor/Scripts/batchEditorDataContext.js",
				"~/BatchEditor/Scripts/batchEditorResources.js",
				"~/BatchEditor/Scripts/batchEditorSettings.js"
			));
			// The style bundle takes every .css file in the folder, with the ImageUrlRewrite
			// transform applied to each one.
			BundleTable.Bundles.Add(new StyleBundle("~/BatchEditor/BatchEditorCss").Include(
				"~/BatchEditor/Styles/*.css",
				new ImageUrlRewrite()));
		}

		private static void configureRoutes() {
			var constraints = new RouteValueDictionary();
			constraints.Add("moduleName", "BatchEditor");
			// Inserting at index 0 puts this route ahead of every route added before it. The
			// constraint is matched as a whole-segment pattern, so
			// "BatchEditor/Scripts/BatchEditor.js" gives moduleName "BatchEditor" and file
			// "Scripts/BatchEditor.js".
			RouteTable.Routes.Insert(0, new Route("{moduleName}/{*file}", new RouteValueDictionary(), constraints, new EmbeddedResourceRouteHandler()));
		}


	}
}
