using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommon.Infrastructure.Logging;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.Infrastructure
{
    /// <summary>
    /// Lets a request through only for a user the application server knows by the request's
    /// ticket, and fills the per-request IVerificationAuthInfoStorage: the user, the session named
    /// by the "sessionId" request value and its licence kept in the SessionInfo&lt;id&gt; cookie.
    /// With UseSessionInfo it also fills the current project and role of the request and opens a
    /// session for them when the request names none that exists. Other requests are sent to the
    /// login station.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public class WelleLiaAuthorize : AuthorizeAttribute
    {
        private const string SessionIdName = "sessionId";
        private const string SessionIdHeader = "SESSIONID";
        private const string SessionCookieName = "SessionInfo";

        public bool UseSessionInfo { get; set; } = true;

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            var user = getUser(httpContext);
            if (user == null)
                return false;

            var authInfoStorage = DependencyResolver.Current.GetService<IVerificationAuthInfoStorage>();
            int.TryParse(httpContext.Request[SessionIdName], out var sessionId);

            if (UseSessionInfo)
            {
                var stateManager = DependencyResolver.Current.GetService<IStateManager>();
                authInfoStorage.CurrentProject = runSync(() => stateManager.GetCurrentProjectAsync(httpContext.Request, user.Id));
                authInfoStorage.CurrentRole = runSync(() => stateManager.GetCurrentRoleAsync(httpContext.Request, user.Id));

                if (authInfoStorage.CurrentProject != null && authInfoStorage.CurrentRole != null)
                {
                    var sessionRepository = DependencyResolver.Current.GetService<ISessionRepository>();
                    var requestSessionId = sessionId;
                    sessionId = runSync(() => sessionRepository.OpenSessionAsync(requestSessionId,
                        authInfoStorage.CurrentProject.Id, authInfoStorage.CurrentRole.Type, user.Id));
                    authInfoStorage.IsNewSession = sessionId != requestSessionId;
                    httpContext.Response.AppendHeader(SessionIdHeader, sessionId.ToString());
                }
            }

            authInfoStorage.CurrentRequestSessionId = sessionId;
            httpContext.AddSessionId(sessionId);

            var licenseCookie = httpContext.Request.Cookies[SessionCookieName + sessionId];
            if (sessionId > 0 && licenseCookie != null)
                authInfoStorage.LicenseInfo = LicenseInfo.Parse(licenseCookie.Value);

            return true;
        }

        /// <summary>
        /// Pages go to the login station; script requests get 403 with the login address, as
        /// WelleLiaController.RedirectToUrl answers.
        /// </summary>
        protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
        {
            var config = DependencyResolver.Current.GetService<ICommonConfig>();
            var loginUrl = RoutingUtils.GetLoginUrl(config, filterContext.HttpContext.Request);

            if (filterContext.HttpContext.Request.IsAjaxRequest())
            {
                filterContext.Result = new JsonStatusResult(new UnauthorizedResponseBody
                {
                    Message = loginUrl,
                    Result = UnauthorizedResponseType.Redirect
                }, HttpStatusCode.Forbidden, JsonRequestBehavior.AllowGet);
                return;
            }

            filterContext.Result = new RedirectResult(loginUrl);
        }

        /// <summary>
        /// The signed-in user of this request, asked of the application server once per request.
        /// </summary>
        public static IWelleLiaUser getUser(HttpContextBase httpContext)
        {
            var authInfoStorage = DependencyResolver.Current.GetService<IVerificationAuthInfoStorage>();
            if (authInfoStorage.User == null)
            {
                authInfoStorage.User = DependencyResolver.Current.GetService<ISecurityWrapper>().GetCurrentUser(true);
            }
            return authInfoStorage.User;
        }

        /// <summary>
        /// The user's role in the project with the given id; with no role id, the highest one.
        /// </summary>
        public static Role getRole(int userId, int projectId, int roleId)
        {
            var projectRepository = DependencyResolver.Current.GetService<IProjectRepository>();
            var roles = projectRepository.GetRolesForProject(projectId, userId);
            if (roleId == 0)
                return projectRepository.FindHighestRole(roles);

            return roles?.FirstOrDefault(r => r.Id == roleId);
        }

        /// <summary>
        /// Waits for an asynchronous repository call without the request's synchronization
        /// context, so continuations that capture it cannot deadlock.
        /// </summary>
        private static T runSync<T>(Func<Task<T>> call)
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call().GetAwaiter().GetResult();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
