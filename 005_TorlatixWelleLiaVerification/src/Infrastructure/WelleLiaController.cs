/*
 * Base MVC controller that gives actions short helpers returning JSON replies with a chosen HTTP
 * status. After each action it writes the request's auth and license state back into cookies.
 * OnActionExecuted resolves the verification auth info, the common config and the cookie service,
 * then sets the auth token, the per-session license cookie and the last-activity cookie, and
 * finally expires cookies of sessions that no longer exist. EndExecute makes the request current
 * while an asynchronous action finishes, and GetHttpCancellationToken ties a caller's token to
 * client disconnects.
 */
using System;
using System.Linq;
using System.Threading;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using System.Web;
using System.Net;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.Abstract.Services;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    public abstract class WelleLiaController : Controller
    {
        protected const string TokenCookieName = "WelleLiaTmpPrn";
        private const string TokenCookieAnnex = "Ticket=";
        /// <summary>
        /// Prefix of license cookies, with the session id appended: session 42 gives SessionInfo42,
        /// and CleanSessionCookies parses the suffix back into 42.
        /// </summary>
        private const string SessionCookieName = "SessionInfo";
        private const string UserActivityCookieName = "UserActivity";
        /// <summary>
        /// Layout for UTC timestamps in cookies; the literal Z is only correct because the value is
        /// converted to universal time first.
        /// </summary>
        protected const string UtcCookieFormat = "yyyy-MM-ddTHH:mm:ssZ";

        /// <summary>
        /// Every status helper here allows GET and wraps its optional payload in a JsonStatusResult
        /// with the named HTTP status.
        /// </summary>
        protected ActionResult Ok(object data = null)
        {
            return new JsonStatusResult(data, HttpStatusCode.OK, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult BadRequest(object data = null)
        {
            return new JsonStatusResult(data, HttpStatusCode.BadRequest, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult PaymentRequired(object data = null)
        {
            return new JsonStatusResult(data, HttpStatusCode.PaymentRequired, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// A failed authentication is reported as 403 Forbidden, not 401, with Result set to
        /// Unauthenticated.
        /// </summary>
        protected ActionResult Unauthorized()
        {
            return new JsonStatusResult(new UnauthorizedResponseBody()
            {
                Result = UnauthorizedResponseType.Unauthenticated,
            }, HttpStatusCode.Forbidden, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult NotFound(object data = null)
        {
            return new JsonStatusResult(data, HttpStatusCode.NotFound, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult NotAcceptable(object data = null)
        {
            return new JsonStatusResult(data, HttpStatusCode.NotAcceptable, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult RequestTimeout(object data = null)
        {
            return new JsonStatusResult(data, HttpStatusCode.RequestTimeout, JsonRequestBehavior.AllowGet);
        }

        protected ActionResult InternalServerError(object data = null)
        {
            return new JsonStatusResult(data, HttpStatusCode.InternalServerError, JsonRequestBehavior.AllowGet);
        }
        
        /// <summary>
        /// Also a 403, with Result set to Redirect and the target in Message, so clients must read
        /// the body to tell it apart from Unauthorized.
        /// </summary>
        protected ActionResult RedirectToUrl(string url)
        {
            return new JsonStatusResult(new UnauthorizedResponseBody
            {
                Message = url,
                Result = UnauthorizedResponseType.Redirect
            }, HttpStatusCode.Forbidden, JsonRequestBehavior.AllowGet);
        }

        //do some additional operations after controller's Action was executed
        protected override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            base.OnActionExecuted(filterContext);
            var vAi = DependencyResolverExtensions.GetService<IVerificationAuthInfoStorage>(DependencyResolver.Current);
            var config = DependencyResolverExtensions.GetService<Models.ICommonConfig>(DependencyResolver.Current);
            var cookieService = DependencyResolverExtensions.GetService<ICookieService>(DependencyResolver.Current);


            // The ticket is written back only when ticket use is enabled and this request produced
            // a non-empty ticket.
            if (config.UseAuthenticationTicket && !string.IsNullOrEmpty(vAi.AuthTicket))
            {
                cookieService.SetAuthToken(vAi.AuthTicket);
            }

            // The name is per session id, so several sessions in one browser keep separate license
            // cookies.
            var sessionCookieKey = SessionCookieName + vAi.CurrentRequestSessionId.ToString();


            // With license info present, the cookie is rewritten and its expiry extended.
            // Otherwise a license cookie already queued on this response is expired instead.
            if (vAi.LicenseInfo != null)
            {
                // set licence info cookie
                setCookie(sessionCookieKey, vAi.LicenseInfo.Serialize(), config.CookieRequireSSL);
            }
            else if (Response.Cookies.AllKeys.Contains(sessionCookieKey))
            {
                //delete old licence info cookie
                Response.Cookies[sessionCookieKey].Expires = DateTime.Now.AddDays(-1);
            }

            //last user activity
            if (vAi.LastUserActivity != DateTime.MinValue)
                setCookie(UserActivityCookieName, vAi.LastUserActivity.ToUniversalTime().ToString(UtcCookieFormat), config.CookieRequireSSL);


            // setCookie also places cookies in the request collection, so this request's license
            // cookie is among those the cleanup counts.
            CleanSessionCookies();
        }


        /// <summary>
        /// Acts only when the request holds more than one license cookie. Each one whose suffix
        /// parses as a session id the repository no longer has is expired. Example: with
        /// SessionInfo7 and SessionInfo9 present and only session 9 existing, SessionInfo7 is
        /// expired and SessionInfo9 is left alone.
        /// </summary>
        private void CleanSessionCookies()
        {
            var sessionCookies = Request.Cookies.AllKeys.Where(key => key.StartsWith(SessionCookieName)).ToArray();
            if (sessionCookies.Length > 1)
            {
                var sessionRepository = DependencyResolverExtensions.GetService<ISessionRepository>(DependencyResolver.Current);
                foreach (var sessionCookie in sessionCookies)
                {
                    // A bare SessionInfo name has no id to parse and is skipped; a non-numeric
                    // suffix is skipped by the TryParse below.
                    if (sessionCookie.Length <= SessionCookieName.Length)
                        continue;

                    int sessionId;
                    if (int.TryParse(sessionCookie.Substring(SessionCookieName.Length), out sessionId))
                    {
                        if (!sessionRepository.IsSessionExist(sessionId))
                        {
                            // Without a response entry, a fresh HttpOnly cookie with the same name
                            // carries the expiry.
                            var cookie = Response.Cookies[sessionCookie] ?? new HttpCookie(sessionCookie) {HttpOnly = true};
                            // A past expiry makes the browser discard the cookie.
                            cookie.Expires = DateTime.Now.AddDays(-1);
                            // The request entry is replaced as well, so later reads in this
                            // request match what the browser will keep.
                            System.Web.HttpContext.Current.Request.Cookies.Remove(sessionCookie);
                            System.Web.HttpContext.Current.Request.Cookies.Set(cookie);
                            System.Web.HttpContext.Current.Response.Cookies.Set(cookie);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes an HttpOnly cookie with a four-hour expiry, renewed on every call, into both
        /// request and response. Without a current HTTP context nothing is written, and any failure
        /// is logged instead of thrown.
        /// </summary>
        private void setCookie(string cookieName, string cookieValue, bool requireSsl)
        {
            if (System.Web.HttpContext.Current != null)
            {
                try
                {
                    var cookie = System.Web.HttpContext.Current.Response.Cookies[cookieName] ?? new HttpCookie(cookieName);

                    cookie.HttpOnly = true;
                    cookie.Secure = requireSsl;
                    cookie.Value = cookieValue;
                    //extend expiration for 4 hours
                    cookie.Expires = DateTime.Now.AddHours(4);

                    // The request copy is replaced too, so later code in the same request, such as
                    // CleanSessionCookies, sees the new value.
                    System.Web.HttpContext.Current.Request.Cookies.Remove(cookieName);
                    System.Web.HttpContext.Current.Request.Cookies.Set(cookie);
                    System.Web.HttpContext.Current.Response.Cookies.Set(cookie);
                }
                catch (Exception Exp)
                {
                    ApplicationLogger.WriteExceptionToLog(Exp);
                }
            }
        }

        /// <summary>
        /// The Mono host ends an asynchronous action on a pool thread with no current request, while
        /// the filters, the dependency resolver and the pages read it; the request is made current
        /// for that end.
        /// </summary>
        protected override void EndExecute(IAsyncResult asyncResult)
        {
            EndInRequest(HttpContext, () => base.EndExecute(asyncResult));
        }

        /// <summary>
        /// Puts the given request's context in place as HttpContext.Current and runs the callback.
        /// It restores the previous value even when the callback throws, so the pool thread is left
        /// as it was found.
        /// </summary>
        internal static void EndInRequest(HttpContextBase httpContext, Action end)
        {
            var current = System.Web.HttpContext.Current;
            System.Web.HttpContext.Current = httpContext.ApplicationInstance.Context;
            try
            {
                end();
            }
            finally
            {
                System.Web.HttpContext.Current = current;
            }
        }

        /// <summary>
        /// The linked token cancels when either the caller's token or the response's
        /// client-disconnect token fires.
        /// </summary>
        protected CancellationToken GetHttpCancellationToken(CancellationToken srcCancellationToken)
        {
            var response = Response;
            return CancellationTokenSource.CreateLinkedTokenSource(srcCancellationToken,
                response.ClientDisconnectedToken).Token;
        }
    }
}
