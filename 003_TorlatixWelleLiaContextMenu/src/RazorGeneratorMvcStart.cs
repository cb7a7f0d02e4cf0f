/*
 * Registers a view engine for the views compiled into this assembly, once the application has
 * started, and puts it ahead of the other engines; the same engine also resolves start pages.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;
using RazorGenerator.Mvc;

[assembly: WebActivatorEx.PostApplicationStartMethod(typeof(Torlatix.WelleLia.ContextMenu.RazorGeneratorMvcStart), "Start")]

namespace Torlatix.WelleLia.ContextMenu
{
    public static class RazorGeneratorMvcStart
    {
        public static void Start()
        {
            // For local requests, physical view files that are newer than the compiled ones are
            // used instead.
            var engine = new PrecompiledMvcEngine(typeof(RazorGeneratorMvcStart).Assembly)
            {
                UsePhysicalViewsIfNewer = HttpContext.Current.Request.IsLocal
            };

            // Index 0 makes this engine searched first.
            ViewEngines.Engines.Insert(0, engine);


            // StartPage lookups are done by WebPages. 
            VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);
        }
    }
}
