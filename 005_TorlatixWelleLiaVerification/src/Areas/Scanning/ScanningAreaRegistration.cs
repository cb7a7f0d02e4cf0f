/*
 * Registers the Scanning MVC area only for the web capture and web scanning station types, adding
 * three routes and the area's script and style bundles. RegisterArea reads the station type from
 * the registration context's state and, when it matches, calls RegisterRoutes and then
 * RegisterBundles. Each route goes through AddRoute, which adds it to the route table and tags it
 * with the area name so MVC looks in this area's folders for views. For any other station type the
 * area adds nothing.
 */
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.WebCommon.ServerTools;
using System.Reflection;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;

namespace Torlatix.WelleLia.Verification.Areas.Scanning
{
    public class ScanningAreaRegistration : AreaRegistration
    {
        /// <summary>
        /// Virtual root of the area's folder; the bundle include paths below repeat this prefix as
        /// literal strings instead of building on it.
        /// </summary>
        public const string PathPrefix = "~/Areas/Scanning";
        public override string AreaName => "Scanning";

        public override void RegisterArea(AreaRegistrationContext context)
        {
            // The state object has to be a boxed StationType; a value of another type makes this
            // cast throw InvalidCastException.
            var stationType = (StationType)context.State;

            // Other station types get no routes and no bundles from this area.
            if (stationType == StationType.WebCapture || stationType == StationType.WebScanning)
            {
                RegisterRoutes(context.Routes, stationType);
                RegisterBundles();
            }
        }

        private void RegisterRoutes(RouteCollection routes, StationType stationType)
        {
            // Full display name of the assembly holding this class, passed to every route together
            // with the controller namespace below.
            var rootAssemblyName = Assembly.GetExecutingAssembly().FullName;
            var controllerNamespaceNew = "Torlatix.WelleLia.ScanStation.Controllers";

            // The three routes share the assembly name, namespace and handler and differ in URL
            // template: this one names controller, action, projectGuid and batchId, the next drops
            // batchId, and the last keeps only controller and action.
            AddRoute(routes,
                "ScanningFull",
                new TenantRouteNew(
                    rootAssemblyName,
                    controllerNamespaceNew,
                    "{controller}/{action}/{projectGuid}/{batchId}",
                    new MvcRouteHandler()
                    )
                );
                

            AddRoute(routes,
                "ScanningDefault",
                new TenantRouteNew(
                    rootAssemblyName,
                    controllerNamespaceNew,
                    "{controller}/{action}/{projectGuid}",
                    new MvcRouteHandler()
                    )
                );

            // Only WebScanning gets defaults on this route, controller Project and action Index,
            // so a request that leaves them out maps to Project/Index; for WebCapture the defaults
            // are null, so no controller or action is filled in.
            AddRoute(routes,
                "Scanning",
                new TenantRouteNew(
                    rootAssemblyName,
                    controllerNamespaceNew,
                    "{controller}/{action}",
                    stationType == StationType.WebScanning ? new RouteValueDictionary { { "controller", "Project" }, { "action", "Index" } } : null,
                    new MvcRouteHandler()
                    )
                );
        }

        private void AddRoute(RouteCollection routes, string name, Route route)
        {
            routes.Add(name, route);

            // Assigning a new dictionary replaces any data tokens the route already had; the area
            // token is what MVC reads to search this area's view folders.
            route.DataTokens = new RouteValueDictionary
            {
                ["area"] = AreaName
            };
        }

        private void RegisterBundles()
        {
            // BundleTable.Bundles is the application-wide collection, so any page can render these
            // bundles by their virtual path.
            var bundles = BundleTable.Bundles;

            // The wildcard takes every .css file in the general folder; their order is chosen by
            // the bundle's orderer, not written here.
            bundles.Add(new StyleBundle("~/bundles/general").Include("~/Areas/Scanning/Content/general/*.css"));

            // This bundle mixes area scripts with files from the application's root Scripts
            // folder, so a view rendering ~/bundles/basicjs gets all seven files joined.
            bundles.Add(new ScriptBundle("~/bundles/basicjs")
                .Include("~/Areas/Scanning/Scripts/Shared/datatable.default.js")
                .Include("~/Areas/Scanning/Scripts/Shared/BaseViewsDataContext.js")
                .Include("~/Areas/Scanning/Scripts/Shared/ProjectInfo.js")
                .Include("~/Scripts/Pages/AboutWindow.js")
                .Include("~/Scripts/Utils/ErrorHandling.js")
                .Include("~/Scripts/Utils/UrlTools.js")
                .Include("~/Scripts/DataContext/serverDataContext.js")
            );
                

            bundles.Add(new ScriptBundle("~/bundles/scanPluginDialog")
                .Include("~/Areas/Scanning/Scripts/Shared/ScanPluginDialogViewModel.js")
            );

            bundles.Add(new ScriptBundle("~/bundles/proxyDialog")
                .Include("~/Areas/Scanning/Scripts/Shared/ProxyDialogViewModel.js")
            );

            // managejs and batchjs overlap: both contain batches.datacontext.js,
            // batch.datacontext.js, batch.models.js and every BatchView model, while managejs
            // takes all BatchesView models by wildcard and batchjs only two of them.
            bundles.Add(new ScriptBundle("~/bundles/managejs")
                .Include("~/Areas/Scanning/Scripts/BatchesView/batchtypesettings.datacontext.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/batches.datacontext.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/batch.datacontext.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/batch.models.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/Models/*.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Models/*.js")
                .Include("~/Areas/Scanning/Scripts/Manage/FC.BatchesManager.js")
                .Include("~/Areas/Scanning/Scripts/Manage/MessageViewModel.js")
            );

            // errorjs holds only MessageViewModel.js, which managejs also includes, so a view can
            // get it without the rest of managejs.
            bundles.Add(new ScriptBundle("~/bundles/errorjs")
                .Include("~/Areas/Scanning/Scripts/Manage/MessageViewModel.js")
            );

            bundles.Add(new ScriptBundle("~/bundles/batchjs")
                .Include("~/Areas/Scanning/Scripts/BatchesView/batches.datacontext.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Models/batches.batch.model.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Models/batches.batchtype.model.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/batch.datacontext.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/Models/*.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/batch.models.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/GeneralControls.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/RectHelper.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/CropEditor.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/RedactEditor.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/batch.extensions.js")
            );

            bundles.Add(new ScriptBundle("~/bundles/scanneroptions")
                .Include("~/Areas/Scanning/Scripts/BatchView/scanneroptions.datacontext.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/scanneroptions.model.js")
                .Include("~/Areas/Scanning/Scripts/BatchView/scanneroptions.viewmodel.js")
            );

            bundles.Add(new ScriptBundle("~/bundles/plugincomm")
                .Include("~/Areas/Scanning/Scripts/Shared/scanmodule.communicator.js")
            );

            // The view models are listed one by one rather than by wildcard, so their order is
            // fixed, ending with batchtypesettings.viewmodel.js and batches.viewmodel.js.
            bundles.Add(new ScriptBundle("~/bundles/batchesjs")
                .Include("~/Areas/Scanning/Scripts/BatchesView/batchtypesettings.datacontext.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/batches.datacontext.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Models/*.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/PopupSelectors.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/ScrollablePanel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/inlineTextEditor.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/selectRegParamValuesEditor.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/RegParameterViewmodel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/batchPropsViewModel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/documentPropertiesViewmodel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/batchTypeDescrViewModel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/regParamsViewModel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/scannersViewModel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/backgroundSettingsViewmodel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/batchtypesettings.viewmodel.js")
                .Include("~/Areas/Scanning/Scripts/BatchesView/Viewmodels/batches.viewmodel.js")
            );

            // Style bundles sit under ~/Content rather than ~/bundles; a browser resolves relative
            // url() references in the bundled CSS against this bundle path, not against
            // Areas/Scanning/Content.
            bundles.Add(new StyleBundle("~/Content/projectPageCss")
                .Include("~/Areas/Scanning/Content/SelectProjectAndROleStyles.css")
            );

            bundles.Add(new StyleBundle("~/Content/batchesCss")
                .Include("~/Areas/Scanning/Content/Batches.css")
                .Include("~/Areas/Scanning/Content/BatchTypeSettings.css")
                .Include("~/Areas/Scanning/Content/Tables.css")
            );

            bundles.Add(new StyleBundle("~/Content/batchCss")
                .Include("~/Areas/Scanning/Content/ScannerOptions.css")
                .Include("~/Areas/Scanning/Content/Batch.css")
            );
        }
    }
}
