/*
 * Runs the web application's lifecycle. At start it builds an Autofac container, gives it to both
 * the Web API and MVC resolvers, then starts each module and its precompiled views before areas,
 * routes and bundles are registered. For each request, begin-request sets a correlation id, the
 * auth ticket and the logging context, acquire-request-state picks the language,
 * post-release-request-state may compress the output, and end-request secures cookies over HTTPS.
 * Errors are logged and transferred to an error page, with the error model carried in request
 * headers.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Helpers;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using Torlatix.WelleLia.BatchEditor;
using Torlatix.WelleLia.BatchEditorNew;
using Torlatix.WelleLia.BatchLayout;
using Torlatix.WelleLia.ContextMenu;
using Torlatix.WelleLia.DocumentEditor;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommon;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using Torlatix.WelleLia.WebCommon.ViewModels.Common;
using Torlatix.WelleLia.WebCommonNew;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Autofac;
using Autofac.Integration.Mvc;
using Autofac.Integration.WebApi;
using NLog;

namespace Torlatix.WelleLia.Verification
{
    public abstract class VerificationApplication : HttpApplication
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Cookie holding the authentication ticket; it is read only when UseAuthenticationTicket
        /// is set.
        /// </summary>
        private const string TokenCookieName = "WelleLiaTmpPrn";

        /// <summary>
        /// Every occurrence of this text is removed from the cookie value, so "Ticket=abc" becomes
        /// "abc".
        /// </summary>
        private const string TokenCookieAnnex = "Ticket=";

        private const string SessionCookieName = "FcSessionId";

        protected void Application_Start()
        {
            MvcHandler.DisableMvcResponseHeader = true;
            // The container must exist before the resolver assignments, because request handlers
            // reach services through DependencyResolver.Current and the station type below is
            // resolved from it.
            IContainer container = ServicesConfig.Register();

            GlobalConfiguration.Configuration.DependencyResolver = new AutofacWebApiDependencyResolver(container);
            DependencyResolver.SetResolver(new AutofacDependencyResolver(container));
            ServicePointManager.SecurityProtocol = SecurityProtocolType.SystemDefault;

            AntiForgeryConfig.SuppressXFrameOptionsHeader = true;
            AntiForgeryConfig.SuppressIdentityHeuristicChecks = true;
            WebApiConfig.Register(GlobalConfiguration.Configuration);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            Torlatix.WelleLia.WebCommon.AppStart.Start();
            Torlatix.WelleLia.WebCommonNew.AppStart.Start();
            Torlatix.WelleLia.ContextMenu.AppStart.Start();
            Torlatix.WelleLia.BatchEditor.AppStart.Start();
            Torlatix.WelleLia.BatchEditorNew.AppStart.Start();
            Torlatix.WelleLia.DocumentEditor.AppStart.Start();
            Torlatix.WelleLia.BatchLayout.AppStart.Start();
            // The precompiled-page engines read the request, which the host gives to the start
            // that the first request triggers.
            RazorGeneratorMvcStart.Start();
            Torlatix.WelleLia.ContextMenu.RazorGeneratorMvcStart.Start();
            Torlatix.WelleLia.BatchEditor.RazorGeneratorMvcStart.Start();
            Torlatix.WelleLia.BatchEditorNew.RazorGeneratorMvcStart.Start();
            Torlatix.WelleLia.DocumentEditor.RazorGeneratorMvcStart.Start();
            Torlatix.WelleLia.BatchLayout.RazorGeneratorMvcStart.Start();
            // Area and route registration both receive this same resolved station type.
            var stationType = container.Resolve<StationType>();
            AreaRegistration.RegisterAllAreas(stationType);
            RouteConfig.RegisterRoutes(RouteTable.Routes, stationType);
            BundleConfig.RegisterBundles(BundleTable.Bundles);

            registerJsonValueProvider();
        }

        protected void Application_BeginRequest()
        {
            var config = DependencyResolver.Current.GetService<ICommonConfig>();
            // The correlation id must be initialized before it is read on the next line; the
            // config mode decides how an invalid incoming id is handled.
            Context.InitializeCorrelationId(config.InvalidCorrelationIdResolutionMode);

            var correlationId = Context.GetCorrelationId();

            // The header is added at request begin, so it is present however the response ends:
            // the Mono host has no hook for the moment the headers are sent.
            Response.AppendHeader("X-Request-ID", correlationId);

            var authInfoStorage = DependencyResolver.Current.GetService<IVerificationAuthInfoStorage>();
            // When the flag is off, AuthTicket is left untouched; when it is on but the cookie is
            // absent, the token is null and AuthTicket becomes null.
            if (config.UseAuthenticationTicket)
            {
                var token = HttpContext.Current.Request.Cookies[TokenCookieName]?.Value;
                authInfoStorage.AuthTicket = token?.Replace(TokenCookieAnnex, string.Empty);
            }

            NLog.MappedDiagnosticsLogicalContext.Set("RawUrl", Request.RawUrl);
            // Both ids are fresh GUIDs for every request, independent of the correlation id.
            System.Diagnostics.Trace.CorrelationManager.ActivityId = Guid.NewGuid();
            HttpContext.Current.Items["RequestUniqueId"] = Guid.NewGuid().ToString();
            Logger.Debug("Request begin");
        }

        protected void Application_EndRequest()
        {
            Logger.Debug("Request end");
            // Over plain HTTP the cookies are left unchanged and secureCookies is never called.
            if (!Request.IsSecureConnection)
            {
                return;
            }

            secureCookies();
        }

        /// <summary>
        /// A method of its own, so that a host without SameSite (Mono) loads it only for HTTPS.
        /// </summary>
        private void secureCookies()
        {
            // Every response cookie is changed; SameSite=None is set together with Secure, because
            // browsers accept SameSite=None only on secure cookies.
            foreach (var key in Response.Cookies.AllKeys)
            {
                var cookie = Response.Cookies[key];

                cookie.Secure = true;
                cookie.SameSite = SameSiteMode.None;
            }
        }

        public void Application_Error()
        {
            var ex = Server.GetLastError();

            try
            {
                // The error page is reached by transferring to ~/Server/HandleError as a GET with
                // the model in the request headers. The error is cleared only after the transfer
                // succeeds; if any step here throws, the original exception is thrown instead.
                var config = DependencyResolver.Current.GetService<ICommonConfig>();
                var errorModel = GetErrorModel(ex, Request, config.ErrorView);
                Logger.Error($"Application error: {ex.Message}\n{ex.StackTrace}\nUrl:{Request.RawUrl}");
                Server.TransferRequest("~/Server/HandleError", true, "GET", errorModel.ToRequestHeaders(Context));
                Server.ClearError();
            }
            catch
            {
                throw ex;
            }
        }

        protected void Application_AcquireRequestState(object sender, EventArgs e)
        {
            var config = DependencyResolver.Current.GetService<ICommonConfig>();
            // The config's TechWriterMode is passed in, so the language lookup can take that mode
            // into account.
            var langInfo = LanguagesTools.GetCurrentLanguage(new HttpContextWrapper(HttpContext.Current), config.TechWriterMode);
            // Tech-writer mode is active only when the config allows it and the current language
            // asks for it. The value is kept for this request only.
            config.TechWriterModeActive = config.TechWriterMode && langInfo.IsTechWriterMode();

            LanguagesTools.SetRequestLanguage(langInfo);
        }

        protected void Application_PostReleaseRequestState(Object sender, EventArgs e)
        {
            var application = (HttpApplication)sender;
            var encodingsAccepted = application.Request.Headers["Accept-Encoding"];

            // No compression when the client sends no Accept-Encoding, or when the host is
            // localhost.
            if (string.IsNullOrEmpty(encodingsAccepted) || application.Request.Url.Host == "localhost")
            {
                return;
            }

            // Lowercasing lets "GZip" match; the checks are substring tests, and gzip wins when
            // both are listed, so "deflate, gzip" gives gzip.
            encodingsAccepted = encodingsAccepted.ToLower();

            if (encodingsAccepted.Contains("gzip"))
            {
                // The compressing stream wraps the current filter, so response output is
                // compressed before it reaches that earlier filter.
                application.Response.Filter = new GZipStream(application.Response.Filter, CompressionLevel.Optimal);
                application.Response.AppendHeader("Content-Encoding", "gzip");
            }
            else if (encodingsAccepted.Contains("deflate"))
            {
                application.Response.Filter = new DeflateStream(application.Response.Filter, CompressionLevel.Optimal);
                application.Response.AppendHeader("Content-Encoding", "deflate");
            }
        }

        /// <summary>
        /// Returns null when there is no exception; otherwise it copies the message, stack trace
        /// and innermost exception type, plus the raw URL when a request is given.
        /// </summary>
        private static ErrorModel GetErrorModel(Exception ex, HttpRequest request, ErrorViewEnum errorView)
        {
            if (ex == null)
            {
                return null;
            }

            string origin = null;
            if (request != null)
            {
                origin = request.RawUrl;
            }

            // An HttpException carries its own status, for example 404, and any other exception
            // gives 500.
            int errorCode = (ex as HttpException)?.GetHttpCode() ?? 500;

            return new ErrorModel
            {
                Message = ex.Message,
                Description = ex.StackTrace,
                BaseTypeName = ex.GetBaseException().GetType().ToString(),
                Code = errorCode,
                Origin = origin,
                IsDetailed = errorView == ErrorViewEnum.Evolved
                             || errorView == ErrorViewEnum.Smart && request.IsLocal
            };
        }

        private static void registerJsonValueProvider()
        {
            // Replaces the built-in JSON value provider: the existing JsonValueProviderFactory is
            // removed if present, and LargeJsonValueProviderFactory is appended to the end of the
            // list, so JSON request bodies are bound by the replacement.
            var jsonFactory = ValueProviderFactories.Factories
                .FirstOrDefault(f => f is JsonValueProviderFactory);

            if (jsonFactory != null)
            {
                ValueProviderFactories.Factories.Remove(jsonFactory);
            }

            ValueProviderFactories.Factories.Add(new LargeJsonValueProviderFactory());
        }
    }
}
