using System.Web.Optimization;

namespace Torlatix.WelleLia.Verification
{
	public class BundleConfig
	{
		public static void RegisterBundles(BundleCollection bundles)
		{
			// The site's own scripts, rendered by its pages after the modules' bundles.
			bundles.Add(new ScriptBundle("~/bundles/verification")
				.Include("~/Scripts/Pages/AboutWindow.js")
				.Include("~/Scripts/Utils/ErrorHandling.js")
				.Include("~/Scripts/Utils/UrlTools.js")
				.Include("~/Scripts/DataContext/serverDataContext.js"));
		}
	}
}
