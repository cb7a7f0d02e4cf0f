/*
 * Keeps three HttpOnly cookies, the auth token, session info and user activity, in step on the
 * current HTTP request and response. A write puts the same cookie object into both collections, so
 * later code in the request reads the new value and the browser receives it too. A removal drops
 * the cookie from the request and sends an expired copy. Each write sets expiry that many minutes
 * ahead and takes the Secure flag from the configured RequireSsl.
 */
using System;
using System.Web;
using NLog;

namespace Torlatix.WelleLia.WebCommonNew.Concrete.Services.CookieService
{
    public class CookieService : Abstract.Services.ICookieService
    {
        private readonly CookieServiceConfig _cookieServiceConfig;
        private readonly int _expiresInMinutes;

        private const string TokenCookieName = "WelleLiaTmpPrn";
        /// <summary>
        /// The token is stored behind this prefix: token "abc" is written as "Ticket=abc".
        /// </summary>
        private const string TokenCookieAnnex = "Ticket=";
        private const string SessionInfoCookieName = "SessionInfo";
        private const string UserActivityCookieName = "UserActivity";

        public CookieService(int expiresInMinutes, CookieServiceConfig cookieServiceConfig)
        {
            if (cookieServiceConfig == null)
                throw new ArgumentNullException(nameof(cookieServiceConfig));
            _cookieServiceConfig = cookieServiceConfig;

            _expiresInMinutes = expiresInMinutes;
        }

        public void SetAuthToken(string authToken)
        {
            RemoveAuthToken();
            SetCookie(TokenCookieName, TokenCookieAnnex + authToken);
        }

        public void RemoveAuthToken()
        {
            RemoveCookie(TokenCookieName);
        }

        public void SetSessionInfo(string sessionInfo)
        {
            SetCookie(SessionInfoCookieName, sessionInfo);
        }

        public void RemoveSessionInfo()
        {
            RemoveCookie(SessionInfoCookieName);
        }

        public void SetUserActivity(string userActivity)
        {
            SetCookie(UserActivityCookieName, userActivity);
        }

        public void RemoveUserActivity()
        {
            RemoveCookie(UserActivityCookieName);
        }

        private void RemoveCookie(string cookieName)
        {
            // Dropped from the request so that later reads in this same request no longer see it.
            // This method needs a current HttpContext.
            HttpContext.Current.Request.Cookies.Remove(cookieName);
            // A past expiry makes the browser delete the cookie. Set replaces any same-named
            // cookie already queued in the response.
            HttpContext.Current.Response.Cookies.Set(new HttpCookie(cookieName)
            {
                HttpOnly = true,
                Secure = _cookieServiceConfig.RequireSsl,
                Expires = DateTime.Now.AddDays(-1)
            });
        }

        private void SetCookie(string cookieName, string cookieValue)
        {
            // Outside a request, a write does nothing.
            if (HttpContext.Current == null)
            {
                return;
            }

            try
            {
                var cookie = HttpContext.Current.Response.Cookies[cookieName] ?? new HttpCookie(cookieName);
                cookie.HttpOnly = true;
                cookie.Secure = _cookieServiceConfig.RequireSsl;
                cookie.Value = cookieValue;
                cookie.Expires = DateTime.Now.AddMinutes(_expiresInMinutes);
                // RemoveCookie queues an expired cookie under this name, and the Set that follows
                // replaces it, so only the new cookie goes out. Swapping these steps would delete
                // the cookie just written.
                RemoveCookie(cookieName);
                HttpContext.Current.Request.Cookies.Set(cookie);
                HttpContext.Current.Response.Cookies.Set(cookie);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller is not told that the cookie was
                // not written.
                Logger.Error(ex);
            }
        }

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    }
}
