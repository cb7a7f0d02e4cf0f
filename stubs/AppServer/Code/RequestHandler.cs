// Stand-in application server: routes each request by the handler suffix that the client appends
// to the ApplicationServer host (NonLocalizedResources), for both the Windows and the ticket path.
using System;
using System.Collections.Generic;
using System.Web;
using Torlatix.WelleLia.Verification.WebServicesAPIv3;

namespace AppServer
{
    public sealed class RequestHandler : IHttpHandler
    {
        static readonly Lazy<Dictionary<string, Action<HttpContext, CallContext>>> Routes =
            new Lazy<Dictionary<string, Action<HttpContext, CallContext>>>(() =>
            {
                var app = new SoapEndpoint(typeof(WelleLiaWebServiceApi), new AppServerService());
                var auth = new SoapEndpoint(typeof(Torlatix.WelleLia.Verification.AuthService.WelleLiaAuthService), new AuthServiceImpl());
                var dbCache = new SoapEndpoint(typeof(Torlatix.WelleLia.Verification.DbCacheService2.DBCacheV2), new DbCacheServiceImpl());
                var files = new FileService();
                return new Dictionary<string, Action<HttpContext, CallContext>>(StringComparer.OrdinalIgnoreCase)
                {
                    ["/WelleLia/Server/API/Soap"] = app.Process,
                    ["/WelleLia/Server/API/External/Soap"] = app.Process,
                    ["/WelleLia/Server/API/Auth"] = auth.Process,
                    ["/WelleLia/Server/API/External/Auth"] = auth.Process,
                    ["/WelleLia/Server/API/DbCache"] = dbCache.Process,
                    ["/WelleLia/Server/API/External/DbCache"] = dbCache.Process,
                    ["/WelleLia/Server/API/FileService"] = files.Process,
                    ["/WelleLia/Server/API/External/FileService"] = files.Process,
                };
            });

        public bool IsReusable => true;

        public void ProcessRequest(HttpContext context)
        {
            var path = context.Request.Path.TrimEnd('/');
            if (!Routes.Value.TryGetValue(path, out var route))
            {
                context.Response.StatusCode = 404;
                context.Response.ContentType = "text/plain";
                context.Response.Write("The stand-in application server answers POSTs at /WelleLia/Server/API/[External/](Soap|Auth|DbCache|FileService).");
                return;
            }
            if (context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 405;
                return;
            }
            route(context, CallContext.From(context.Request));
        }
    }
}
