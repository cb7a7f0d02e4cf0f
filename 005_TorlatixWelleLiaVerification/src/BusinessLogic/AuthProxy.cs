/*
 * Sets up a SOAP-style client for the authentication service that authenticates one of two ways:
 * by Windows impersonation of the current request's user, or by a bearer ticket kept in shared
 * storage. The constructor fixes the URL, headers, cookies, client certificate and credentials.
 * GetWebRequest adds the ticket and extra headers to every call. GetWebResponse then saves the
 * ticket the server sends back, so the ticket is passed along from call to call. Dispose must run
 * to revert the impersonation.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Principal;
using System.Web;
using Torlatix.WelleLia.Verification.AuthService;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using CertificateTools = Torlatix.WelleLia.WebCommon.ServerTools.CertificateTools;
using NLog;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
	public class AuthProxy : WelleLiaAuthService
	{
		/// <summary>
		/// Fixed from the provider at construction; it picks impersonation or the bearer-ticket
		/// scheme for every request and response.
		/// </summary>
		private readonly bool _useWinAuth;
		/// <summary>
		/// Held from construction until Dispose reverts it; null when impersonation was not
		/// attempted or threw.
		/// </summary>
		private WindowsImpersonationContext _impersonationContext;
		private readonly IHttpContextProvider _provider;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;

		private readonly Dictionary<string, string> _additionalHeaders = new Dictionary<string, string>();

		/// <summary>
		/// True only when Windows authentication was selected and impersonation threw; the
		/// constructor catches the exception and finishes setup anyway.
		/// </summary>
		public bool ImpersonationFailed { get; }

		public AuthProxy(IHttpContextProvider provider, IVerificationAuthInfoStorage authInfoStorage, string appServer, string urlSuffixWindows, string urlSuffixCustom, string[] additionalHeaders, bool useClientCertificate,
			string clientCertificateThumbprint)
		{
			WebServicesCommon.ValidateCertificate(provider, true);
			_useWinAuth = provider.IsWinAuth;
			_provider = provider;
			_authInfoStorage = authInfoStorage;
			Url = WebServicesCommon.GetServiceUrl(provider, appServer, urlSuffixWindows, urlSuffixCustom, true);
			var headers = provider.GetAdditionalHeaders(additionalHeaders);
			// Passes a correlation id on to the server, in place of one the caller forwarded. Outside
			// a request context the header value is null.
			headers["X-Request-ID"] = HttpContext.Current?.GetCorrelationId();

			_additionalHeaders = headers;
			CookieContainer = WebServicesCommon.AddHostCookie(provider, CookieContainer, appServer);

			if (useClientCertificate)
			{
				ClientCertificates.AddRange(CertificateTools.FindClientCertificate(clientCertificateThumbprint));
			}

			if (_useWinAuth)
			{
				try
				{
					// Throws, and so reaches the catch, when there is no current request or its
					// identity is not a WindowsIdentity.
					var identity = (WindowsIdentity)HttpContext.Current.User.Identity;
					_impersonationContext = identity.Impersonate();
				}
				catch
				{
					ImpersonationFailed = true;
				}
			}

			// Assigned after impersonation so the default credentials reflect the security context
			// in force at that point.
			Credentials = CredentialCache.DefaultCredentials;
		}

		protected override void Dispose(bool disposing)
		{
			// Reverts to the prior identity before the base cleanup; nulling the field keeps a
			// repeated Dispose from undoing twice.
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
			var webRequest = (HttpWebRequest)base.GetWebRequest(uri);
			if (!_useWinAuth)
			{
				webRequest.Headers["Authorization"] = $"Bearer {_authInfoStorage.AuthTicket}";
			}

			webRequest.SetAdditionalHeaders(_additionalHeaders);
			webRequest.SetIpWhiteListMessageHeader(_provider);
			return webRequest;
		}

		protected override WebResponse GetWebResponse(WebRequest request)
		{
			var response = base.GetWebResponse(request);
			if (response != null && !_useWinAuth)
			{
				// Each response replaces the stored ticket with its AuthTicket header, so the next
				// request sends the newest one; an absent header stores null.
				_authInfoStorage.AuthTicket = response.Headers["AuthTicket"];
			}

			return response;
		}

		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
	}
}
