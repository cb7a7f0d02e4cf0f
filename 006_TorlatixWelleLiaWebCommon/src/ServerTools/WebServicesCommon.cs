using System;
using System.Web;
using System.Web.Services.Protocols;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    public static class WebServicesCommon
	{
		public const string RequestHeaderName = "Authorization";
		public const string RequestHeaderFormat = "Bearer {0}";

		public const string ResponseHeaderName = "AuthTicket";
		public const string TenantParameterName = "Tenant";			

		/// <summary>
		/// Устанавливаем проверку SSL-сертификата по стандартным правилам платформы
		/// </summary>
		/// <param name="enableBadCertificates">Install the certificate validation callback</param>
		public static void ValidateCertificate(bool enableBadCertificates = true)
		{
			// Throws when there is no current HTTP context.
			if (enableBadCertificates && string.Equals(HttpContext.Current.Request.Url.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase))
			{
				// Check that attribute hasnt been already set (maybe the client application has already set it)
				if (ServicePointManager.ServerCertificateValidationCallback == null)
				{
					ServicePointManager.ServerCertificateValidationCallback = CertificateIsValid;
				}
			}
		}

		public static bool CertificateIsValid(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
		{
			// Accepts only certificates with no policy errors, the same rule the platform applies
			// by default.
			return errors == SslPolicyErrors.None;
		}

		/// <summary>
		/// Метод возвращает текущий URL в зависимости от настроек авторизации в Web.config, в соответствии с правилом на конце добавляется суффикс к Url-строке:
		/// windowsAuthExt - если Windows-авторизация
		/// customAuthExt - если наша авторизация
		/// В такой конфигурации суффиксы ('winauth/' и '') в Global.asax.cs попадают в подходящие маршруты и обрабатываются одним методом.
		/// </summary>
		/// <param name="appServer"></param>
		/// <param name="urlSuffixWindows"></param>
		/// <param name="urlSuffixCustom"></param>
		/// <param name="useTenant"></param>
		/// <returns></returns>
		public static string GetServiceUrl(string appServer, string urlSuffixWindows, string urlSuffixCustom, bool useTenant = true)
		{
			var isWinAuth = HttpContext.Current.Request.IsWindowsAuthentication();
			string url = HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + appServer;
			// The suffix is appended directly to the host, so it must begin with "/" if a path is
			// meant.
			url += isWinAuth ? urlSuffixWindows : urlSuffixCustom;
			if (useTenant)
			{
				var tenant = HttpContext.Current.Request.GetTenant();
				if (!string.IsNullOrEmpty(tenant))
				{
					url += (url.Contains("?") ? "&" : "?");
					url += TenantParameterName + "=" + tenant;
				}
			}
			return url;
		}

		/// <summary>
		/// Добавляет куки
		/// </summary>
		/// <param name="cookieContainer"></param>
		/// <param name="appServer"></param>
		/// <returns></returns>
		public static CookieContainer AddHostCookie(CookieContainer cookieContainer, string appServer)
		{
			return AddHostCookie(cookieContainer, appServer, HttpContext.Current.Request.Url.Scheme, HttpContext.Current.Request.UserHostAddress);
		}

		/// <summary>
		/// Добавляет куки, во все в службах это выполнялось стандартно: WebServicesCommon.AddHostCookie(cookieContainer, AppServer);
		/// </summary>
		/// <param name="cookieContainer"></param>
		/// <param name="appServer"></param>
		/// <param name="scheme"></param>
		/// <param name="userHostAddress"></param>
		/// <returns></returns>
		public static CookieContainer AddHostCookie(CookieContainer cookieContainer, string appServer, string scheme, string userHostAddress)
		{
			string url = scheme + Uri.SchemeDelimiter + appServer;
			if (cookieContainer == null)
			{
				// When null is passed, a new container is created; callers must use the returned
				// container.
				cookieContainer = new CookieContainer();
			}

			// The client's address is passed to the app server in this cookie, scoped to the app
			// server host.
			cookieContainer.SetCookies(new Uri(url), "WelleLiaTmpClip" + "=" + userHostAddress);

			return cookieContainer;
		}

		/// <summary>
		/// Системная установка базовой авторизации от текущего пользователя Web.config
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="appServer"></param>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		public static void SetBasicCredentials<T>(T proxy, string appServer, string userName, string password) where T : SoapHttpClientProtocol
		{
			string domain = string.Empty;
			string login = userName;
			var slashPos = login.IndexOf('\\');
			if (slashPos != -1)
			{
				domain = login.Substring(0, slashPos);
				login = login.Substring(slashPos + 1);
			}

			proxy.UseDefaultCredentials = false;
			// PreAuthenticate sends the Basic header with the first request instead of waiting for
			// a 401.
			proxy.PreAuthenticate = true;
			CredentialCache creds = new CredentialCache();
			// Credentials apply only to URIs under the app server root with the current request's
			// scheme.
			creds.Add(new Uri(HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + appServer + "/"), "Basic", new NetworkCredential(login, password, domain));
			proxy.Credentials = creds;
		}
	}
}
