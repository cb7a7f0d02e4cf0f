using System.Net;
using System.Web.Mvc;

namespace Torlatix.WelleLia.ScanStation.Infrastructure
{
	/// <summary>
	/// Redirection triggered by java-script error
	/// </summary>
	public class JsonRedirectActionResult : JsonResult
	{
		/// <summary>
		/// Returned as JSON instead of a redirect so client script can read status 303 and navigate
		/// to the url itself.
		/// </summary>
		public JsonRedirectActionResult(string url, string description)
		{
			// Http code 303 means see other url
			Data = new
			{
				status = (int) HttpStatusCode.SeeOther,
				description, url
			};
			// Needed so the result can be served to GET requests; MVC refuses JSON on GET
			// otherwise.
			JsonRequestBehavior = JsonRequestBehavior.AllowGet;
		}
	}
}
