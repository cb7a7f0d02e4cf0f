/*
 * Helpers for calls from this web app to an application server. They build the service URL with
 * the tenant as a query parameter, attach the client address as a cookie or forwarding header, set
 * Basic credentials on SOAP proxies, and add an encrypted IP-whitelist message header. Most
 * helpers read the scheme, tenant, Windows-auth flag and client address from an
 * IHttpContextProvider.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Web.Mvc;
using System.Web.Services.Protocols;
using Torlatix.WelleLia.WebCommonNew.Concrete.Services.EncryptionService;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	public static class WebServicesCommon
	{
		public const string RequestHeaderName = "Authorization";

		/// <summary>
		/// Value format for the Authorization header; the caller supplies the text for {0}.
		/// </summary>
		public const string RequestHeaderFormat = "Bearer {0}";

		public const string ResponseHeaderName = "AuthTicket";

		/// <summary>
		/// Both this header name and the next one are written by SetIpWhiteListMessageHeader.
		/// </summary>
		const string IpWhiteListMessageHeaderName = "X-IPWhiteList-Message";
		
		const string ForwardedForHeaderName = "X-Forwarded-For";

		public const string TenantParameterName = "Tenant";

		/// <summary>
		/// Отключить проверку SSL-сертификата сервера (нужно, например, при использовании самоподписанного сертификата)
		/// </summary>
		public static void ValidateCertificate(IHttpContextProvider provider, bool enableBadCertificates = true)
		{
			if (enableBadCertificates && string.Equals(provider.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
			{
				if (ServicePointManager.ServerCertificateValidationCallback == null)
					ServicePointManager.ServerCertificateValidationCallback =
						CertificateIsValid;
			}
		}

		/// <summary>
		/// Проверка SSL-сертификата сервера: Всегда true
		/// </summary>
		public static bool CertificateIsValid(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			return true;
		}

		/// <summary>
		/// Получение адреса Application Server'а
		/// </summary>
		public static string GetServiceUrl(IHttpContextProvider provider, string appServer, string urlSuffixWindows,
			string urlSuffixCustom, bool useTenant = true)
		{
			bool isWinAuth = provider.IsWinAuth;
			string result = provider.Scheme + Uri.SchemeDelimiter + appServer;
			result += isWinAuth ? urlSuffixWindows : urlSuffixCustom;
			if (useTenant)
			{
				string tennant = provider.Tenant;
				if (!string.IsNullOrEmpty(tennant))
				{
					result += result.Contains("?") ? "&" : "?";
					result += TenantParameterName + "=" + tennant;
				}
			}
			return result;
		}

		/// <summary>
		/// Добавить в запрос IPадрес клиента (т.к. запрос к App Server идет от меня)
		/// </summary>
		public static CookieContainer AddHostCookie(IHttpContextProvider provider, CookieContainer cookieContainer, string appServer)
		{
			return AddHostCookie(cookieContainer, appServer, provider.Scheme, provider.UserHostAddress);
		}

		/// <summary>
		/// Добавить в запрос IPадрес клиента (т.к. запрос к App Server идет от меня)
		/// </summary>
		public static CookieContainer AddHostCookie(CookieContainer cookieContainer, string appServer, string scheme, string userHostAddress)
		{
			string uri = scheme + Uri.SchemeDelimiter + appServer;
			// A null container is replaced by a new one, so callers can pass null and keep the
			// returned container.
			if (cookieContainer == null)
				cookieContainer = new CookieContainer();
			cookieContainer.SetCookies(
				new Uri(uri),
				"WelleLiaTmpClip=" + userHostAddress
				);
			return cookieContainer;
		}

		public static void SetBasicCredentials<T>(T proxy, string appServer, string userName, string password) where T: SoapHttpClientProtocol
		{
			string domain = string.Empty;
			string login = userName;
			int slashPos = login.IndexOf('\\');
			if (slashPos != -1)
			{
				domain = login.Substring(0, slashPos);
				login = login.Substring(slashPos + 1);
			}
			proxy.UseDefaultCredentials = false;
			proxy.PreAuthenticate = true;
			CredentialCache cc = new CredentialCache();
			// The credential URI takes its scheme from HttpContext.Current, not from a provider,
			// so this method needs a live request context.
			cc.Add(new Uri(HttpContext.Current.Request.Url.Scheme + "://" + appServer + "/"), "Basic",
				new NetworkCredential(login, password, domain));
			proxy.Credentials = cc;
		}

		public static void SetIpWhiteListMessageHeader(this HttpWebRequest request, IHttpContextProvider provider)
		{
			var ipWhiteListMessage = GetIpWhiteListMessage(provider);
			request.Headers[ForwardedForHeaderName] = provider.UserHostAddress;
			request.Headers[IpWhiteListMessageHeaderName] = ipWhiteListMessage.Message;
		}

		static IpWhiteListMessage GetIpWhiteListMessage(IHttpContextProvider provider)
		{
			var userHostAddress = provider.UserHostAddress;
			var tenantName = provider.Tenant;
			// The JSON body carries the local time to the second, the tenant name and the client
			// address.
			var messageBody = $@"{{""type"":""сheckIP"",""timestamp"":""{DateTime.Now:yyyy-MM-ddTHH:mm:ss}"",""tenantName"":""{tenantName}"",""userIp"":""{userHostAddress}""}}";
			try
			{
				var fcEncryptionService = DependencyResolver.Current.GetService<IFcEncryptionService>();
				// If no encryption service is registered, the null-conditional call yields null,
				// and that null is passed into the message.
				var encryptedMessage = fcEncryptionService?.EncryptString(messageBody);
				return new IpWhiteListMessage(encryptedMessage);
			}
			catch
			{
				// При любых проблемах в зашифровании посылаем пустой заголовок
				return new IpWhiteListMessage(String.Empty);
			}
		}
	}
}
