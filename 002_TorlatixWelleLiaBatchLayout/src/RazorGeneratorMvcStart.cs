/*
 * Registers a view engine that serves views precompiled into this assembly. It is placed first, so
 * it is consulted before any other engine.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
using RazorGenerator.Mvc;

namespace Torlatix.WelleLia.BatchLayout
{
    public static class RazorGeneratorMvcStart
    {
        public static void Start()
        {
            // Reads HttpContext.Current, so Start needs an active request.
            var engine = new PrecompiledMvcEngine(typeof (RazorGeneratorMvcStart).Assembly)
            {
                UsePhysicalViewsIfNewer = HttpContext.Current.Request.IsLocal
            };

            ViewEngines.Engines.Insert(0, engine);

            // StartPage lookups are done by WebPages. 
            VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);
        }
    }
}
