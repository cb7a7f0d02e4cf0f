/*
 * Makes the views precompiled into this assembly take priority over all others, and on local
 * requests lets newer physical view files replace them.
 */
using System.Web;
using Torlatix.WelleLia.WebCommon;
using RazorGenerator.Mvc;
using System.Web.Mvc;
using System.Web.WebPages;

namespace Torlatix.WelleLia.Verification
{
	public static class RazorGeneratorMvcStart
	{
		public static void Start()
		{
			// Reads HttpContext.Current, so Start must run while a request is being handled.
			var engine = new PrecompiledMvcEngine(typeof(RazorGeneratorMvcStart).Assembly) 
			{
				UsePhysicalViewsIfNewer = HttpContext.Current.Request.IsLocal
			};

			ViewEngines.Engines.Insert(0, engine);

			// StartPage lookups are done by WebPages. 
			VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);            
		}
	}
}
