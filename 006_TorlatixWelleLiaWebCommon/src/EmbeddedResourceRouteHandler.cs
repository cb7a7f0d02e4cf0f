using System.IO;
using System.Web;
using System.Web.Routing;

namespace Torlatix.WelleLia.WebCommon
{
	/// <summary>
	/// Route handler of the "{moduleName}/{*file}" routes: answers with the embedded resource
	/// {file} of the module assembly, or 404 when the module has no such resource.
	/// </summary>
	public class EmbeddedResourceRouteHandler : IRouteHandler
	{
		public IHttpHandler GetHttpHandler(RequestContext requestContext)
		{
			return new EmbeddedResourceHttpHandler(requestContext.RouteData);
		}
	}

	public class EmbeddedResourceHttpHandler : IHttpHandler
	{
		private readonly RouteData routeData;

		public EmbeddedResourceHttpHandler(RouteData routeData)
		{
			this.routeData = routeData;
		}

		public bool IsReusable => false;

		public void ProcessRequest(HttpContext context)
		{
			ProcessRequest(new HttpContextWrapper(context));
		}

		public void ProcessRequest(HttpContextBase context)
		{
			var moduleName = routeData.Values["moduleName"] as string;
			var file = routeData.Values["file"] as string;
			var resource = EmbeddedResources.Find(moduleName, file);
			if (resource == null)
			{
				context.Response.StatusCode = 404;
				return;
			}
			context.Response.ContentType = MimeMapping.GetMimeMapping(file);
			using (Stream stream = resource.Open())
			{
				stream.CopyTo(context.Response.OutputStream);
			}
		}
	}
}
