/*
 * Wraps an HttpWebRequest that is configured entirely from WelleLiaWebRequestParams. The
 * constructor sets method, content type, client certificate, host cookie, forwarded headers, IP
 * white-list header and authentication. When the parameters carry a body, the constructor also
 * writes it, so headers can no longer change afterwards; the async path passes no body and calls
 * LoadDataAsync later. With UseWinAuth set, GetResponse and GetResponseAsync start the request
 * while impersonating RequestIdentity; otherwise they run under the current thread's identity.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading.Tasks;
using NLog;
using Torlatix.WelleLia.WebCommon.ServerTools;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools {
    public class WelleLiaWebRequest : WebRequest, IDisposable {

        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
        private readonly HttpWebRequest _request;
        private readonly WelleLiaWebRequestParams _requestParameters;

        public WelleLiaWebRequest(WelleLiaWebRequestParams requestParameters, IHttpContextProvider provider) {
            _requestParameters = requestParameters;
            // WebRequest.Create picks the request type by URL scheme, so the cast needs an http or
            // https URL and throws InvalidCastException for others.
            _request = (HttpWebRequest)Create(requestParameters.Url);
            _request.Method = requestParameters.HttpMethod;
            if (requestParameters.UseClientCertificate) {
                _request.ClientCertificates.AddRange(
                    CertificateTools.FindClientCertificate(requestParameters.ClientCertificateThumbprint));
            }
            _request.ContentType = requestParameters.ContentType;
            _request.KeepAlive = false;
            _request.CookieContainer = WebServicesCommon.AddHostCookie(_request.CookieContainer,
                requestParameters.AppServer, requestParameters.Scheme, requestParameters.UserHostAddress);
            _request.SetAdditionalHeaders(requestParameters.AdditionalHeaders);
            WebServicesCommon.SetIpWhiteListMessageHeader(_request, provider);
            // Authentication runs before any body is written, because headers cannot be changed
            // once the request stream has been opened.
            setRequestAuthentication();
            // A null or empty body skips writing and leaves the request stream free for
            // LoadDataAsync.
            if (!string.IsNullOrEmpty(requestParameters.RequestParameters)) {
                using (var dataStream = _request.GetRequestStream()) {
                    using (var writer = new StreamWriter(dataStream)) {
                        // Disposing the writer flushes it and closes the request stream, which
                        // completes the body.
                        writer.Write(requestParameters.RequestParameters);
                    }
                }
            }
        }

        public void Dispose() {}

        /// <summary>
        /// Without UseWinAuth the request is sent directly. Otherwise it is sent inside an
        /// impersonation scope, with the identity logged at Debug level before, during and after.
        /// </summary>
        public override WebResponse GetResponse() {
            if (!_requestParameters.UseWinAuth) return _request.GetResponse();
            Logger.Debug("Request " + _requestParameters.Url + " identity before impersonation: " + WindowsIdentity.GetCurrent().Name);
            WebResponse result;
            using (Impersonate()) {
                Logger.Debug("Request " + _requestParameters.Url + " identity while impersonated: " + WindowsIdentity.GetCurrent().Name);
                result = _request.GetResponse();
            }
            Logger.Debug("Request " + _requestParameters.Url + " identity after impersonation: " + WindowsIdentity.GetCurrent().Name);
            return result;
        }

        public override async Task<WebResponse> GetResponseAsync() {
            // Without UseWinAuth the request's own task is awaited directly, with no
            // impersonation.
            if (!_requestParameters.UseWinAuth) {
                return await _request.GetResponseAsync().ConfigureAwait(false);
            }
            Logger.Debug("Async request " + _requestParameters.Url + " identity before impersonation: " +
                         WindowsIdentity.GetCurrent().Name);
            Task<WebResponse> responseTask;
            // The request is started under the impersonated identity, and the identity is reverted
            // on the same thread before the await.
            using (Impersonate()) {
                Logger.Debug("Request " + _requestParameters.Url + " identity while impersonated: " +
                             WindowsIdentity.GetCurrent().Name);
                responseTask = _request.GetResponseAsync();
            }
            return await responseTask.ConfigureAwait(false);
        }

        /// <summary>
        /// Must be called before GetResponseAsync, since the body cannot be written once the
        /// response has been requested; ExecuteRequestAsync keeps that order.
        /// </summary>
        public async Task LoadDataAsync(string data) {
            using (var dataStream = await _request.GetRequestStreamAsync().ConfigureAwait(false)) {
                using (var writer = new StreamWriter(dataStream)) {
                    writer.Write(data);
                }
            }
        }

        private WindowsImpersonationContext Impersonate() {
            // The cast requires RequestIdentity to be a WindowsIdentity; another IIdentity type
            // throws InvalidCastException, and a null identity throws NullReferenceException on
            // the next line.
            var requestIdentity = (WindowsIdentity) _requestParameters.RequestIdentity;
            // The returned context reverts the impersonation when disposed, which both response
            // methods do with using.
            var result = requestIdentity.Impersonate();
            Logger.Debug("Request " + _requestParameters.Url + " impersonation to " + requestIdentity.Name);
            return result;
        }

        /// <summary>
        /// DefaultCredentials are always attached. An auth ticket is sent as a Bearer Authorization
        /// header, and then the impersonation level is left unchanged even when UseWinAuth is set.
        /// Only without a ticket does UseWinAuth allow the server to impersonate the caller.
        /// </summary>
        private void setRequestAuthentication() {
            _request.Credentials = CredentialCache.DefaultCredentials;
            if (!string.IsNullOrEmpty(_requestParameters.AuthTicket))
                _request.Headers["Authorization"] = string.Format("Bearer {0}", _requestParameters.AuthTicket);
            else if (_requestParameters.UseWinAuth)
                _request.ImpersonationLevel = TokenImpersonationLevel.Impersonation;
        }
    }
}
