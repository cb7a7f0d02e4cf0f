/*
 * A parameter bag and a WebRequest wrapper around an HttpWebRequest. The constructor sets the
 * method, client certificates, content type, cookies, extra headers, a correlation id and
 * authentication. It then writes the body if one was given; any failure disposes the wrapper and
 * rethrows. Authentication prefers a bearer ticket. Without one, and with Windows auth, the
 * current thread impersonates the caller's identity until Dispose undoes it. Response calls pass
 * straight to the inner request, and LoadDataAsync lets the body be written later.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Threading.Tasks;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using NLog;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public class WelleLiaWebRequestParams
	{
		public string AuthTicket { get; set; }
		public bool UseWinAuth { get; set; }
		public string AppServer { get; set; }
		public string Url { get; set; }
		public string HttpMethod { get; set; }
		public string ContentType { get; set; }
		public string RequestParameters { get; set; }
		public bool UseClientCertificate { get; set; }
		public string ClientCertificateThumbprint { get; set; }
		public string Scheme { get; set; }
		public string UserHostAddress { get; set; }
		public System.Collections.Generic.Dictionary<string, string> AdditionalHeaders { get; set; }
		public IIdentity RequestIdentity { get; set; }
	}

	public class WelleLiaWebRequest : WebRequest, IDisposable
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
		private readonly HttpWebRequest _request;
		/// <summary>
		/// Set only while impersonating; Dispose clears it so repeated calls do nothing.
		/// </summary>
		private WindowsImpersonationContext _impersonationContext;
		private readonly WelleLiaWebRequestParams _requestParameters;

		public WelleLiaWebRequest(WelleLiaWebRequestParams requestParameters)
		{
			_requestParameters = requestParameters;

			_request = (HttpWebRequest) Create(requestParameters.Url);

			_request.Method = requestParameters.HttpMethod;

			if (requestParameters.UseClientCertificate)
			{
				_request.ClientCertificates.AddRange(CertificateTools
					.FindClientCertificate(requestParameters.ClientCertificateThumbprint));
			}

			_request.ContentType = requestParameters.ContentType;
			_request.CookieContainer = WebServicesCommon.AddHostCookie(_request.CookieContainer
				, requestParameters.AppServer, requestParameters.Scheme, requestParameters.UserHostAddress);
			_request.SetAdditionalHeaders(requestParameters.AdditionalHeaders);
			// This header is set before the body write below, so it precedes opening the stream.
			_request.Headers["X-Request-ID"] = System.Web.HttpContext.Current?.GetCorrelationId();
			try
			{
				// Authentication headers must be set before the request stream is opened, because
				// HttpWebRequest rejects header changes after that.
				setRequestAuthentication();
				if (!string.IsNullOrEmpty(requestParameters.RequestParameters))
				{
					using (var stream = _request.GetRequestStream())
					{
						using (var writer = new StreamWriter(stream))
						{
							writer.Write(requestParameters.RequestParameters);
						}
					}
				}
			}
			catch
			{
				// Undoes any impersonation already started before the exception propagates.
				Dispose();
				throw;
			}
		}

		public void Dispose()
		{
			if (_impersonationContext == null)
			{
				return;
			}

			// Restores the thread's previous identity.
			_impersonationContext.Undo();
			_impersonationContext.Dispose();
			_impersonationContext = null;
		}

		public override WebResponse GetResponse() => _request.GetResponse();

		public override async Task<WebResponse> GetResponseAsync() => await _request.GetResponseAsync().ConfigureAwait(false);

		public async Task LoadDataAsync(string data)
		{
			// Disposing the writer flushes and closes the stream, which completes the request
			// body.
			using (var stream = await _request.GetRequestStreamAsync().ConfigureAwait(false))
			using (var writer = new StreamWriter(stream))
			{
				writer.Write(data);
			}
		}

		private void setRequestAuthentication()
		{
			// Default credentials are assigned in every branch, before the method chooses between
			// ticket and impersonation.
			_request.Credentials = CredentialCache.DefaultCredentials;
			if (!string.IsNullOrEmpty(_requestParameters.AuthTicket))
			{
				// A ticket takes precedence; returning here skips impersonation even when
				// UseWinAuth is set.
				_request.Headers["Authorization"] = $"Bearer {_requestParameters.AuthTicket}";
				return;
			}
			if (_requestParameters.UseWinAuth)
			{
				_request.ImpersonationLevel = TokenImpersonationLevel.Impersonation;
				// The identity captured from the request must be a WindowsIdentity for this cast
				// to succeed.
				var identity = (WindowsIdentity) _requestParameters.RequestIdentity;
				_impersonationContext = identity.Impersonate();
				Logger.Debug($"Request {_requestParameters.Url} impersonation to {identity.Name}");
			}
		}
	}
}
