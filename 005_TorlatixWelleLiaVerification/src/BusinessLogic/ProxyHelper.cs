/*
 * Configures two SOAP client proxies, one for the database cache service and one for the main web
 * service API. Each sets the service URL, host cookie, optional client certificate and extra
 * headers, then authenticates either by Windows impersonation or by a bearer ticket. In ticket
 * mode every request sends the current ticket, and every response's AuthTicket header replaces it,
 * so the ticket rolls forward with each call. DbCacheProxy keeps that ticket in the shared auth
 * info storage, while WelleliaServiceProxy keeps it in its own AuthTicket property for the caller
 * to read. Impersonation starts in the constructor and is undone only in Dispose, so instances
 * must be disposed on the thread that created them.
 */
using System;
using System.Net;
using System.Security.Principal;
using System.Web;
using NLog;
using Torlatix.WelleLia.Verification.DbCacheService2;
using Torlatix.WelleLia.Verification.WebServicesAPIv3;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using CertificateTools = Torlatix.WelleLia.WebCommon.ServerTools.CertificateTools;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    public class DbCacheProxy : DBCacheV2
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly bool _useWinAuth;

        /// <summary>
        /// Set only when Windows impersonation succeeded, and undone in Dispose.
        /// </summary>
        private WindowsImpersonationContext _impersonationContext;

        /// <summary>
        /// True when reading or impersonating the request's Windows identity threw; the constructor
        /// then continues without impersonation instead of failing.
        /// </summary>
        public bool ImpersonationFailed { get; }

        private readonly IHttpContextProvider _provider;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        private readonly System.Collections.Generic.Dictionary<string, string> _additionalHeaders = 
            new System.Collections.Generic.Dictionary<string, string>();

        public DbCacheProxy(IHttpContextProvider provider, IVerificationAuthInfoStorage authInfoStorage, string appServer,
            string urlSuffixWindows, string urlSuffixCustom, string[] additionalHeaders,
            bool useClientCertificate, string clientCertificateThumbprint, TimeSpan? timeout)
        {
            WebServicesCommon.ValidateCertificate(provider);
            _useWinAuth = provider.IsWinAuth;
            _provider = provider;
            _authInfoStorage = authInfoStorage;
            Url = WebServicesCommon.GetServiceUrl(provider, appServer, urlSuffixWindows, urlSuffixCustom);
            _additionalHeaders = provider.GetAdditionalHeaders(additionalHeaders);
            CookieContainer = WebServicesCommon.AddHostCookie(provider, CookieContainer, appServer);
            if (useClientCertificate)
                ClientCertificates.AddRange(CertificateTools.FindClientCertificate(clientCertificateThumbprint));

            if (_useWinAuth)
            {
                try
                {
                    // Fails, and so sets ImpersonationFailed, when there is no current HTTP
                    // context or its identity is not a Windows identity.
                    var wi = (WindowsIdentity)HttpContext.Current.User.Identity;
                    _impersonationContext = wi.Impersonate();
                }
                catch
                {
                    ImpersonationFailed = true;
                }
            }

            // Under impersonation these default credentials are those of the impersonated user.
            Credentials = CredentialCache.DefaultCredentials;
            if (timeout != null)
                Timeout = (int)timeout.Value.TotalMilliseconds;
        }

        protected override void Dispose(bool disposing)
        {
            if (_impersonationContext != null)
            {
                // Reverts the thread to its previous identity before releasing the context.
                _impersonationContext.Undo();
                _impersonationContext.Dispose();
                _impersonationContext = null;
            }

            base.Dispose(disposing);
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            var request = (HttpWebRequest)base.GetWebRequest(uri);
            if (!_useWinAuth)
            {
                // Sends the stored ticket; with Windows authentication the impersonated
                // credentials authenticate instead.
                request.Headers["Authorization"] = $"Bearer {_authInfoStorage.AuthTicket}";
            }

            request.SetAdditionalHeaders(_additionalHeaders);
            request.SetIpWhiteListMessageHeader(_provider);

            return request;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            var response = base.GetWebResponse(request);
            if (response != null && !_useWinAuth)
            {
                // The stored ticket is replaced by the value the service returned, so the next
                // request from any component sharing this storage uses it.
                _authInfoStorage.AuthTicket = response.Headers["AuthTicket"];
            }

            return response;
        }
    }

    public class WelleliaServiceProxy : WelleLiaWebServiceApi
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private readonly IHttpContextProvider _provider;
        /// <summary>
        /// Captured once at construction from the current HTTP context and null when there is none;
        /// every request of this proxy then carries the same correlation id.
        /// </summary>
        private readonly string _correlationId = System.Web.HttpContext.Current?.GetCorrelationId();
        /// <summary>
        /// Starts as the ticket passed in and is replaced by each response's AuthTicket header, so
        /// callers should read it after a call to keep the latest ticket.
        /// </summary>
        public string AuthTicket { get; private set; }

        private readonly bool _useWinAuth;

        private WindowsImpersonationContext _impersonationContext;

        private readonly System.Collections.Generic.Dictionary<string, string> _additionalHeaders;

        public WelleliaServiceProxy(IHttpContextProvider provider, string authTicket, string appServer,
            string urlSuffixWindows, string urlSuffixCustom, string[] additionalHeaders, 
            bool useClientCertificate, string clientCertificateThumbprint)
        {
            _provider = provider;
            WebServicesCommon.ValidateCertificate(provider);
            _useWinAuth = provider.IsWinAuth;
            AuthTicket = authTicket;
            Url = WebServicesCommon.GetServiceUrl(provider, appServer, urlSuffixWindows, urlSuffixCustom);
            _additionalHeaders = provider.GetAdditionalHeaders(additionalHeaders);
            CookieContainer = WebServicesCommon.AddHostCookie(provider, CookieContainer, appServer);
            if (useClientCertificate)
                ClientCertificates.AddRange(CertificateTools.FindClientCertificate(clientCertificateThumbprint));
            if (_useWinAuth)
            {
                try
                {
                    // Impersonates only when the provider's identity is a Windows identity;
                    // otherwise the proxy runs as the current thread's identity without error.
                    if (provider.Identity is WindowsIdentity wi)
                        _impersonationContext = wi.Impersonate();
                }
                catch (Exception e)
                {
                    Logger.Error(e, "Impersonation failed");
                    // Here a failed impersonation is logged and rethrown, so the proxy is never
                    // constructed in that state.
                    throw;
                }
            }

            Credentials = CredentialCache.DefaultCredentials;
        }

        protected override void Dispose(bool disposing)
        {
            if (_impersonationContext != null)
            {
                _impersonationContext.Undo();
                _impersonationContext.Dispose();
                _impersonationContext = null;
            }

            base.Dispose(disposing);
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            var request = (HttpWebRequest)base.GetWebRequest(uri);
            if (!_useWinAuth)
            {
                request.Headers["Authorization"] = $"Bearer {AuthTicket}";
            }

            request.SetAdditionalHeaders(_additionalHeaders);
            request.SetIpWhiteListMessageHeader(_provider);
            // Lets the service match its log entries to the originating web request.
            request.Headers["X-Request-ID"] = _correlationId;

            return request;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            var response = base.GetWebResponse(request);
            if (response != null && !_useWinAuth)
            {
                AuthTicket = response.Headers["AuthTicket"];
            }
            return response;
        }

        /// <summary>
        /// Asynchronous calls complete through this overload, so it captures the rolling ticket the
        /// same way as the synchronous one.
        /// </summary>
        protected override WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            var response = base.GetWebResponse(request, result);
            if (response != null && !_useWinAuth)
            {
                AuthTicket = response.Headers["AuthTicket"];
            }
            return response;
        }

        private string GetWinAuthUserNameForLog()
        {
            if (!_useWinAuth)
                return "";
            // Under impersonation the current Windows identity is the impersonated user, not the
            // process account.
            return "Win user '" + WindowsIdentity.GetCurrent().Name + "'";
        }
    }
}
