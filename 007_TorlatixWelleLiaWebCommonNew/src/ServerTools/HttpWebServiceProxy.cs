/*
 * Posts data to a backend service on behalf of the current web request and returns the response
 * body as bytes. The constructor reads everything it needs from IHttpContextProvider once: the
 * Windows-auth flag, identity, scheme, client address, forwarded headers and service URL. Each
 * call builds a WelleLiaWebRequest from those fields plus the current ticket in IAuthInfoStorage.
 * The ticket returned in the response's AuthTicket header is then written back to the same
 * storage, so consecutive calls pass tickets along. The async variant also inflates bodies that
 * begin with a "ZLIB" marker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools {
    public class HttpWebServiceProxy {
        private readonly string _correlationId = HttpContext.Current?.GetCorrelationId();
        private readonly IHttpContextProvider _httpContextProvider;
        private readonly IAuthInfoStorage _authInfoStorage;
        private readonly bool _useWinAuth;
        private readonly string _serviceUrl;
        private readonly string _appServer;
        private readonly string _scheme;
        private readonly string _userHostAddress;
        private readonly bool _useClientCertificate;
        private readonly string _clientCertificateThumbprint;
        private readonly Dictionary<string, string> _additionalHeaders;
        private readonly IIdentity _requestIdentity;

        public HttpWebServiceProxy(IHttpContextProvider httpContextProvider, IAuthInfoStorage authInfoStorage,
            string appServer,
            string urlSuffixWindows, string urlSuffixCustom, bool useClientCertificate,
            string clientCertificateThumbprint,
            string[] additionalHeaders = null) {
            WebServicesCommon.ValidateCertificate(httpContextProvider);
            var headers = httpContextProvider.GetAdditionalHeaders(additionalHeaders);
            // Replaces any X-Request-ID header the caller already forwarded.
            headers["X-Request-ID"] = HttpContext.Current?.GetCorrelationId();
            _httpContextProvider = httpContextProvider;
            _authInfoStorage = authInfoStorage;
            _useWinAuth = httpContextProvider.IsWinAuth;
            _requestIdentity = httpContextProvider.Identity;
            _additionalHeaders = headers;
            _appServer = appServer;
            _useClientCertificate = useClientCertificate;
            _clientCertificateThumbprint = clientCertificateThumbprint;
            _serviceUrl = WebServicesCommon.GetServiceUrl(httpContextProvider, appServer, urlSuffixWindows,
                urlSuffixCustom);
            _scheme = httpContextProvider.Scheme;
            _userHostAddress = httpContextProvider.UserHostAddress;
        }

        /// <summary>
        /// The body is written inside the WelleLiaWebRequest constructor because RequestParameters
        /// is set. The response's AuthTicket header always overwrites the stored ticket, and a
        /// missing header stores null.
        /// </summary>
        public byte[] ExecuteRequest(string requestParameters, string contentType) {
            using (var request = new WelleLiaWebRequest(new WelleLiaWebRequestParams() {
                AuthTicket = _authInfoStorage.AuthTicket, UseWinAuth = _useWinAuth, AppServer = _appServer,
                Url = _serviceUrl, HttpMethod = "POST", ContentType = contentType,
                RequestParameters = requestParameters, UseClientCertificate = _useClientCertificate,
                ClientCertificateThumbprint = _clientCertificateThumbprint, Scheme = _scheme,
                UserHostAddress = _userHostAddress, AdditionalHeaders = _additionalHeaders,
                RequestIdentity = _requestIdentity
            }, _httpContextProvider)) {
                using (var response = request.GetResponse()) {
                    _authInfoStorage.AuthTicket = response.Headers["AuthTicket"];
                    using (var stream = response.GetResponseStream()) {
                        using (var ms = new MemoryStream()) {
                            // A null response stream yields an empty array.
                            stream?.CopyTo(ms);
                            return ms.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// RequestParameters is null here, so the constructor writes nothing; the body is written
        /// by LoadDataAsync, which must run before GetResponseAsync. The AuthTicket handling
        /// matches ExecuteRequest.
        /// </summary>
        public async Task<byte[]> ExecuteRequestAsync(string requestParameters, string contentType) {
            using (var request = new WelleLiaWebRequest(new WelleLiaWebRequestParams() {
                AuthTicket = _authInfoStorage.AuthTicket, UseWinAuth = _useWinAuth, AppServer = _appServer,
                Url = _serviceUrl, HttpMethod = "POST", ContentType = contentType, RequestParameters = null,
                UseClientCertificate = _useClientCertificate, ClientCertificateThumbprint = _clientCertificateThumbprint,
                Scheme = _scheme, UserHostAddress = _userHostAddress, AdditionalHeaders = _additionalHeaders,
                RequestIdentity = _requestIdentity
            }, _httpContextProvider)) {
                await request.LoadDataAsync(requestParameters).ConfigureAwait(false);
                using (var response = await request.GetResponseAsync().ConfigureAwait(false)) {
                    _authInfoStorage.AuthTicket = response.Headers["AuthTicket"];
                    using (var stream = response.GetResponseStream()) {
                        if (stream == null) {
                            return new byte[0];
                        }
                        using (MemoryStream responseMemoryStream = new MemoryStream())
                        {
                            await stream.CopyToAsync(responseMemoryStream).ConfigureAwait(false);
                            // The first four bytes serve as a marker. Only a body starting with
                            // the ASCII text "ZLIB" is inflated; anything else is returned
                            // unchanged, including bodies shorter than four bytes.
                            byte[] header = new byte[4];
                            responseMemoryStream.Seek(0, SeekOrigin.Begin);
                            await responseMemoryStream.ReadAsync(header, 0, 4).ConfigureAwait(false);
                            if ("ZLIB" != Encoding.UTF8.GetString(header))
                            {
                                return responseMemoryStream.ToArray();
                            }
                            // The memory stream is positioned after the four marker bytes, so only
                            // the remaining bytes are fed to the inflater.
                            using (InflaterInputStream decompressionStream = new InflaterInputStream(responseMemoryStream))
                            {
                                using (MemoryStream decompressedMemoryStream = new MemoryStream())
                                {
                                    await decompressionStream.CopyToAsync(decompressedMemoryStream).ConfigureAwait(false);
                                    return decompressedMemoryStream.ToArray();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ticket stored by the most recent response, or the initial one before any
        /// call.
        /// </summary>
        public string AuthTicket => _authInfoStorage.AuthTicket;
    }
}
