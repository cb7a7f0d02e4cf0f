/*
 * Adds MVC's HandleErrorAttribute to the global filter collection, so it covers every action.
 */
using System.Web;
using System.Web.Mvc;

namespace Torlatix.WelleLia.Verification
{
	public class FilterConfig
	{
		public static void RegisterGlobalFilters(GlobalFilterCollection filters)
		{
			filters.Add(new HandleErrorAttribute());
		}
	}
}
