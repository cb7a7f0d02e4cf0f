/*
 * Puts a view engine for views precompiled into this assembly first in the engine list, and
 * registers it as a virtual-path factory.
 */
using RazorGenerator.Mvc;
using System.Web.Mvc;
using System.Web.WebPages;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(Torlatix.WelleLia.BatchEditor.RazorGeneratorMvcStart), "Start")]

namespace Torlatix.WelleLia.BatchEditor {
    public static class RazorGeneratorMvcStart {
        public static void Start() {
            // A physical view file is used if newer only when a local request is current at
            // startup. With no HTTP context this is false.
            var engine = new PrecompiledMvcEngine(typeof(RazorGeneratorMvcStart).Assembly) {
                UsePhysicalViewsIfNewer = System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Request.IsLocal
            };
            ViewEngines.Engines.Insert(0, engine);
            VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);
        }
    }
}
