/*
 * Sends POST requests to one service URL on behalf of the current web request. The constructor
 * snapshots per-request state from HttpContext.Current: the Windows-auth flag, user identity,
 * chosen headers, scheme and client address. That snapshot is reused for every call, so the proxy
 * must be built on a request thread and belongs to that request. Each call builds a
 * WelleLiaWebRequest and reads the whole response into a byte array. It stores the response's
 * AuthTicket header back into the storage and disposes the request, which ends any impersonation.
 * The sync path lets the request constructor write the body; the async path writes it later
 * through LoadDataAsync.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public class HttpWebServiceProxy
	{
		/// <summary>
		/// Holds the ticket in both directions: it is read into each request and overwritten from
		/// each response.
		/// </summary>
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

		public HttpWebServiceProxy(IAuthInfoStorage authInfoStorage, string appServer, string urlSuffixWindows
			, string urlSuffixCustom, bool useClientCertificate
			, string clientCertificateThumbprint, string[] additionalHeaders = null)
		{
			WebServicesCommon.ValidateCertificate(true);
			_authInfoStorage = authInfoStorage;
			// Reads the "winAuth" route value; WelleLiaWebRequest uses it only when there is no
			// auth ticket.
			_useWinAuth = HttpContext.Current.Request.IsWindowsAuthentication();
			_requestIdentity = HttpContext.Current.User?.Identity;
			_additionalHeaders = HttpContext.Current.Request
				.GetAdditionalHeaders(additionalHeaders);
			_appServer = appServer;
			_useClientCertificate = useClientCertificate;
			_clientCertificateThumbprint = clientCertificateThumbprint;
			_serviceUrl = WebServicesCommon.GetServiceUrl(appServer, urlSuffixWindows, urlSuffixCustom, true);
			_scheme = HttpContext.Current.Request.Url.Scheme;
			_userHostAddress = HttpContext.Current.Request.UserHostAddress;

		}

		public byte[] ExecuteRequest(string requestParameters, string contentType)
		{
			// The body goes in RequestParameters, so the WelleLiaWebRequest constructor writes it
			// before the response is requested.
			var request = new WelleLiaWebRequest(new WelleLiaWebRequestParams
			{
				AuthTicket = _authInfoStorage.AuthTicket,
				UseWinAuth = _useWinAuth,
				AppServer = _appServer,
				Url = _serviceUrl,
				HttpMethod = "POST",
				ContentType = contentType,
				RequestParameters = requestParameters,
				UseClientCertificate = _useClientCertificate,
				ClientCertificateThumbprint = _clientCertificateThumbprint,
				Scheme = _scheme,
				UserHostAddress = _userHostAddress,
				AdditionalHeaders = _additionalHeaders,
				RequestIdentity = _requestIdentity
			});
			try
			{
				using (var response = request.GetResponse())
				{
					// Replaces the stored ticket on every response. If the header is absent, null
					// is stored, and the next request falls back to Windows impersonation or no
					// ticket.
					_authInfoStorage.AuthTicket = response.Headers["AuthTicket"];

				using (var stream = response.GetResponseStream())
				{
					using (var ms = new MemoryStream())
					{
						// A null response stream yields an empty array.
						stream?.CopyTo(ms);
						return ms.ToArray();
					}
				}
			}
			}
			finally
			{
				// Runs on success and on failure, so impersonation started by the request is
				// always reverted.
				request?.Dispose();
			}
		}

		public async Task<byte[]> ExecuteRequestAsync(string requestParameters, string contentType)
		{
			// RequestParameters is null so the constructor writes no body. The body is written
			// asynchronously by LoadDataAsync below.
			var request = new WelleLiaWebRequest(new WelleLiaWebRequestParams
			{
				AuthTicket = _authInfoStorage.AuthTicket,
				UseWinAuth = _useWinAuth,
				AppServer = _appServer,
				Url = _serviceUrl,
				HttpMethod = "POST",
				ContentType = contentType,
				RequestParameters = null,
				UseClientCertificate = _useClientCertificate,
				ClientCertificateThumbprint = _clientCertificateThumbprint,
				Scheme = _scheme,
				UserHostAddress = _userHostAddress,
				AdditionalHeaders = _additionalHeaders,
				RequestIdentity = _requestIdentity
			});
			try
			{
				// Must finish before GetResponseAsync, because the request body cannot be written
				// once the response has been requested.
				await request.LoadDataAsync(requestParameters).ConfigureAwait(false);
				using (var response = await request.GetResponseAsync().ConfigureAwait(false))
				{
					_authInfoStorage.AuthTicket = response.Headers["AuthTicket"];

					using (var stream = response.GetResponseStream())
					{
						using (var ms = new MemoryStream())
						{
							if (stream != null)
							{
								await stream.CopyToAsync(ms).ConfigureAwait(false);
							}

							return ms.ToArray();
						}
					}
				}
			}
			finally
			{
				request?.Dispose();
			}
		}
	}

}
