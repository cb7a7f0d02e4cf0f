/*
 * Server-side endpoints for a web station: the error page, the language switch, user info, the
 * image colour setting, opening, refreshing and closing work sessions together with their
 * licenses, logoff, the settings bundle the client loads at start, regex checks and health probes.
 * Every path that closes a session goes through closeSession, which releases the license, closes
 * the session record and expires that session's two cookies. LogOff builds on it by closing the
 * session stored as CurrentRequestSessionId, so the refresh actions set that value first.
 * Dependencies arrive through the constructor, but GetSessionIdAsync and GetSettings also resolve
 * services from the DependencyResolver.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommon.ServerTools;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using JsonHandleErrorAttribute = Torlatix.WelleLia.WebCommonNew.ServerTools.JsonHandleErrorAttribute;
using LanguagesTools = Torlatix.WelleLia.WebCommonNew.ServerTools.LanguagesTools;
using RedirectingException = Torlatix.WelleLia.WebCommonNew.ServerTools.RedirectingException;
using NLog;

namespace Torlatix.WelleLia.Verification.Controllers
{
	/// <summary>
	/// UseSessionInfo is off and session state is read-only, so concurrent requests from one
	/// session are not serialized on an exclusive session lock.
	/// </summary>
	[WelleLiaAuthorize(UseSessionInfo = false)]
	[AllowTestingAccess]
	[SessionState(SessionStateBehavior.ReadOnly)]
	public class ServerController : WelleLiaController
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		private const string ScanningAreaPostfix = @"Areas/Scanning/";

		private readonly ILicenseManager _licenseManager;
		private readonly IUserSettingsService _settingsService;
		private readonly ISessionRepository _sessionRepository;
		private readonly ICommonConfig _commonConfig;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;
		private readonly IUserSettingsRepository _userSettingsRepository;
		private readonly IStateManager _stateManager;
		private readonly IAuthRepository _authRepository;
		private readonly IProjectRepository _projectRepository;
		private readonly IServerInfoRepository _serverInfoRepository;
		private readonly IVerificationAuthInfoStorage _authInfo;
		private readonly StationType _stationType;

		public ServerController(
			IUserSettingsService settingsService,
			ISessionRepository sessionRepository,
			ILicenseManager licenseManager,
			ICommonConfig commonConfig,
			IUserSettingsRepository userSettingsRepository,
			IVerificationAuthInfoStorage authInfoStorage,
			IStateManager stateManager,
			IAuthRepository authRepository,
			IProjectRepository projectRepository,
			IServerInfoRepository serverInfoRepository,
			IVerificationAuthInfoStorage authInfo,
			StationType stationType)
		{
			_settingsService = settingsService;
			_sessionRepository = sessionRepository;
			_licenseManager = licenseManager;
			_commonConfig = commonConfig;
			_authInfoStorage = authInfoStorage;
			_userSettingsRepository = userSettingsRepository;
			_stateManager = stateManager;
			_authRepository = authRepository;
			_projectRepository = projectRepository;
			_serverInfoRepository = serverInfoRepository;
			_authInfo = authInfo;
			_stationType = stationType;
		}

		[AllowAnonymous]
		public ActionResult HandleError()
		{
			// The error is rebuilt from the request headers and may be null; in that case the
			// generic Error view gets a null model.
			var error = ErrorModelTools.FromRequestHeaders(Request.Headers);
			if (error != null && error.Code == (int)HttpStatusCode.NotFound)
				return View("Error404", error);

			return View("Error", error);
		}

		[HttpPost, HandleJsonWebApiError, AllowAnonymous, ValidateAntiForgeryTokenForAuthorizedUser]
		public ActionResult ChangeLanguage(string langId)
		{
			// The language is resolved with tech writer mode taken into account, then stored for
			// the current context with the configured cookie SSL requirement.
			var langInfo = LanguagesTools.GetLanguageInfo(langId, _commonConfig.TechWriterMode);
			LanguagesTools.SetCurrentLanguage(HttpContext, langInfo, _commonConfig.CookieRequireSSL);

			return Ok();
		}

		[HttpGet]
		public async Task<ActionResult> Logoff(int sessionId = 0)
		{
			// A positive id closes that session explicitly before LogOff closes whatever session
			// is stored as CurrentRequestSessionId.
			if (sessionId > 0)
				await closeSession(sessionId).ConfigureAwait(false);

			// The no-cache headers keep the browser from caching this logoff response and its
			// redirect.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			Response.AddHeader("Expires", "0");
			Response.AddHeader("Pragma", "no-cache");
			var url = await LogOff().ConfigureAwait(false);

			return Redirect(url);
		}

		[HttpGet, JsonHandleError]
		public JsonResult CurrentUserName()
		{
			// With no user, the result carries null instead of failing.
			return (_authInfoStorage.User?.FullName).GetResult(JsonRequestBehavior.AllowGet);
		}

		[HttpGet, HandleJsonWebApiError]
		public async Task<ActionResult> GetCurrentUserInfo()
		{
			Logger.Debug("Request user info");
			var user =  _authInfoStorage.User;
			var userInfo = await _authRepository.GetUserInfoAsync(user.Name).ConfigureAwait(false);
			return Ok(userInfo);
		}

		[HttpPost, JsonHandleError, ValidateAntiForgeryToken]
		public JsonResult LoadImagesMode(int mode)
		{
			// The integer is stored as given; GetImagesColorMode later compares it with
			// LoadImagesModes.Color.
			_settingsService.SetInt(UserSettingTypes.LoadImagesMode, mode);
			return true.GetResult(JsonRequestBehavior.DenyGet);
		}

		[JsonHandleError]
		public async Task<JsonResult> GetImagesColorMode()
		{
			var loadImagesMode = await _settingsService.GetInt(UserSettingTypes.LoadImagesMode).ConfigureAwait(false);
			// A stored -1 means the user never chose, so the config default applies. Any other
			// value gives true only when it equals Color.
			return (loadImagesMode == -1 ? _commonConfig.LoadColorPicturesByDefault : loadImagesMode == (int)LoadImagesModes.Color).GetResult(JsonRequestBehavior.AllowGet);
		}

		[HttpPut, JsonHandleError, ValidateAntiForgeryToken, AsyncConfigurableTimeout("AsyncTimeout_Server_NewSession")]
		public async Task<JsonResult> NewSession(int? taskId, int? projectId, int? roleId, CancellationToken cancellationToken)
		{
			CancellationToken httpclientCancellationToken = GetHttpCancellationToken(cancellationToken);
			// Once the session is opened, cancellation is checked again. A session that opened
			// after the request was cancelled is closed at once, so it does not hold a license.
			var sessionId = await GetSessionIdAsync(taskId, projectId, roleId, HttpContext, httpclientCancellationToken);

			if (httpclientCancellationToken.IsCancellationRequested)
			{
				if (sessionId != null)
					await CloseSession(sessionId.Value);

				throw new ApplicationException("Request has been canceled");
			}

			if (sessionId == null)
				throw new ApplicationException("Couldn't get sessionId");

			// The id goes back both in the SESSIONID response header and in the JSON body.
			HttpContext.Response.Headers.Add("SESSIONID", sessionId.ToString());
			return sessionId.GetResult(JsonRequestBehavior.DenyGet);
		}

		// Вынес таску получения нового Id сессии в отдельный метод, чтобы корректно обработать отмену задачи
		private async Task<int?> GetSessionIdAsync(int? taskId, int? projectId, int? roleId, HttpContextBase httpContext, CancellationToken cancellationToken)
		{
			// Null covers every failure: cancellation, no task or project id, no user, a project
			// the user cannot access, or no matching role.
			if (cancellationToken.IsCancellationRequested)
				return null;

			if (taskId != null || projectId != null)
			{
				var user = WelleLiaAuthorize.getUser(httpContext);
				if (user == null) return null;

				// A task that is found overrides any projectId passed in with its own ProjectId.
				// If the task is not found, the passed projectId is kept.
				if (taskId != null)
				{
					var taskRepository = DependencyResolver.Current.GetService<ITaskRepository>();

					var task = await taskRepository.GetTaskPropertiesAsync(taskId.Value);
					if (task != null)
						projectId = task.ProjectId;
				}

				if (cancellationToken.IsCancellationRequested)
					return null;

				if (projectId != null)
				{
					var projectRepository = DependencyResolver.Current.GetService<IProjectRepository>();

					// The project must be among those available to the user; otherwise no session
					// is opened.
					var project = projectRepository.GetAvailableProjects(false, user.Id)?.FirstOrDefault(p => p.Id == projectId);
					if (project != null)
					{
						// A missing roleId is passed as 0.
						var role = WelleLiaAuthorize.getRole(user.Id, projectId.Value, roleId ?? 0);

						if (role != null)
						{
							// This is the last cancellation check before the session is actually
							// opened.
							if (cancellationToken.IsCancellationRequested)
								return null;

							var sessionRepository = DependencyResolver.Current.GetService<ISessionRepository>();

							return await sessionRepository.OpenSessionAsync(-1, projectId.Value, role.Type, user.Id);
						}
					}
				}
			}

			return null;
		}

		[HttpPost, JsonHandleError, ValidateAntiForgeryToken]
		public async Task<JsonResult> CloseSession(int sessionId)
		{
			// A zero id is treated as no session and still reports success.
			if (sessionId != 0)
			{
				await closeSession(sessionId).ConfigureAwait(false);
			}
			return true.GetResult(JsonRequestBehavior.DenyGet);
		}

		[HttpPost, JsonHandleError]
		public async Task<ActionResult> Post_CloseSessionById(int sessionId)
		{
			// Delegates to the GET action, so the POST route shares its logging and zero-id
			// handling without an anti-forgery check.
			return await CloseSessionById(sessionId);
		}

		[HttpGet, JsonHandleError]
		public async Task<ActionResult> CloseSessionById(int sessionId)
		{
			Logger.Debug($"Request session close with Id={sessionId}");
			if (sessionId == 0)
			{
				return Ok();
			}
			await closeSession(sessionId).ConfigureAwait(false);
			Logger.Debug($"Session with Id={sessionId} closed successfully");
			return Ok();
		}
		

		[HttpPost, JsonHandleError, ValidateAntiForgeryToken]
		public async Task<JsonResult> RefreshSession(int? sessionId, bool? userIsActive, int? projectId, int? taskId, int? roleId)
		{
			// A missing id becomes 0. This still refreshes activity and inactivity state, but
			// skips the license update below.
			if (sessionId == null)
				sessionId = 0;

			// The task is checked only for a positive taskId, with a missing project or role
			// passed as 0.
			if (taskId > 0)
			{
				await _stateManager.CheckTask(projectId ?? 0, taskId.Value, roleId ?? 0).ConfigureAwait(false);
			}

			// This must be set before LogOff runs, because LogOff closes the session it names.
			_authInfoStorage.CurrentRequestSessionId = sessionId.Value;

			// A null userIsActive counts as inactive, so the activity cookie decides.
			if (userIsActive??false)
			{
				_authInfoStorage.LastUserActivity = DateTime.Now;
			}
			else
			{
				var lastActiveTime = DateTime.MinValue;
				var userActivityCookiesName = @"UserActivity";

				if (Request.Cookies?.AllKeys.Contains(userActivityCookiesName) == true)
				{
					// The cookie must match UtcCookieFormat exactly; a missing or unparsable
					// cookie leaves MinValue, which becomes now below and so never triggers
					// logoff.
					if (DateTime.TryParseExact(Request.Cookies[userActivityCookiesName]?.Value, UtcCookieFormat, new CultureInfo("en-US", useUserOverride: true), DateTimeStyles.None, out DateTime time))
					{
						lastActiveTime = time;
					}
				}

				if (lastActiveTime == DateTime.MinValue)
					lastActiveTime = DateTime.Now;

				_authInfoStorage.LastUserActivity = lastActiveTime;

				// For example, with a 15-minute lifetime and the cookie 20 minutes old, 20 >= 15,
				// so the user is logged off and the client gets false plus the login URL.
				if ((DateTime.Now - lastActiveTime).TotalMinutes >= _commonConfig.SessionInactiveLifetimeInMinutes)
				{
					var url = await LogOff().ConfigureAwait(false);
					return false.GetResultAndRedirect(url, JsonRequestBehavior.AllowGet);
				}
			}

			if (sessionId == 0)
				return true.GetResult(JsonRequestBehavior.AllowGet);

			try
			{
				await _licenseManager.UpdateCurrentLicenseAsync(_authInfoStorage.CurrentRequestSessionId, false).ConfigureAwait(false);
			}
			catch (InvalidOperationException ex)
			{
				// A license failure becomes a RedirectingException carrying the message and an
				// empty URL.
				throw new RedirectingException(ex.Message, "");
			}
			return true.GetResult(JsonRequestBehavior.AllowGet);
		}

		[HttpPost, ValidateAntiForgeryToken]
		public async Task<ActionResult> RefreshSessionForTask(int sessionId, bool userIsActive)
		{
			// Unlike RefreshSession, a zero id is rejected with 400, and a timeout or license
			// failure is reported as 401 or Ok(false) rather than as a redirect or an exception.
			if (sessionId == 0)
				return BadRequest("Session == 0");

			_authInfoStorage.CurrentRequestSessionId = sessionId;

			if (userIsActive)
			{
				_authInfoStorage.LastUserActivity = DateTime.Now;
			}
			else
			{
				var lastActiveTime = DateTime.MinValue;
				var userActivityCookiesName = @"UserActivity";

				if (Request.Cookies.AllKeys.Contains(userActivityCookiesName))
				{
					if (DateTime.TryParseExact(Request.Cookies[userActivityCookiesName]?.Value, UtcCookieFormat, new CultureInfo("en-US", useUserOverride: true), DateTimeStyles.None, out DateTime time))
					{
						lastActiveTime = time;
					}
				}

				if (lastActiveTime == DateTime.MinValue)
					lastActiveTime = DateTime.Now;

				_authInfoStorage.LastUserActivity = lastActiveTime;

				// The same inactivity rule as RefreshSession applies here, but the login URL from
				// LogOff is discarded and the client only sees 401.
				if ((DateTime.Now - lastActiveTime).TotalMinutes >= _commonConfig.SessionInactiveLifetimeInMinutes)
				{
					await LogOff().ConfigureAwait(false);
					return Unauthorized();
				}
			}

			try
			{
				await _licenseManager.UpdateCurrentLicenseAsync(_authInfoStorage.CurrentRequestSessionId, false).ConfigureAwait(false);
			}
			catch (InvalidOperationException)
			{
				return Ok(false);
			}
			return Ok(true);
		}

		[HttpPost, JsonHandleError, ValidateAntiForgeryToken]
		public JsonResult RefreshTicket()
		{
			// do nothing: auth ticket already updated
			return true.GetResult(JsonRequestBehavior.DenyGet);
		}

		[HttpPost, JsonHandleError, ValidateAntiForgeryToken]
		public async Task<JsonResult> AcceptEula()
		{
			// Accepting the EULA means the same thing here and in AcceptEulaWebApi; only the error
			// handling and the response shape differ.
			await _userSettingsRepository.AcceptEulaAsync().ConfigureAwait(false);
			return true.GetResult(JsonRequestBehavior.DenyGet);
		}

		[HttpPost, HandleJsonWebApiError, ValidateAntiForgeryToken]
		public async Task<ActionResult> AcceptEulaWebApi()
		{
			await _userSettingsRepository.AcceptEulaAsync().ConfigureAwait(false);
			return Ok();
		}

		[AllowAnonymous]
		public async Task<ActionResult> GetSettings()
		{
			var commonConfig = DependencyResolver.Current.GetService<ICommonConfig>();

			var loadImagesMode = await _settingsService.GetInt(UserSettingTypes.LoadImagesMode).ConfigureAwait(false);

			string tennantName = string.Empty;
			// The tenant comes from the "tennant" route value and stays empty when the route has
			// none.
			if(Request.RequestContext.RouteData.Values.TryGetValue("tennant", out object tennantValue))
				tennantName = Convert.ToString(tennantValue);

			string stationName;
			// Only the three web station types are mapped; any other value throws, so the settings
			// request fails.
			switch (_stationType) {
				case StationType.WebCapture:
					stationName = "WebCapture";
					break;
				case StationType.WebVerification:
					stationName = "Verification";
					break;
				case StationType.WebScanning:
					stationName = "ScanStation";
					break;
				default:
					throw new ArgumentException(nameof(_stationType));
			}

			// The version of this web assembly is sent alongside the server version from the
			// repository.
			var applicationWebVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			var version = await _serverInfoRepository.GetServerVersionAsync().ConfigureAwait(false);
			// The anonymous object is serialized as is, so its property names, including
			// inSessionHereLet, are what the client reads.
			var result = new {
				LanguagesList = LanguagesTools.GetAvalibleLanguages(commonConfig.TechWriterMode),
				InstallationLanguageId = LanguagesTools.GetInstallationLanguage().Id,
				inSessionHereLet = stationName,
				IntegrityMode = _stationType,
				IsMiniMode = (ConfigurationManager.AppSettings["Headless"] != null && bool.Parse(ConfigurationManager.AppSettings["Headless"])) || Request.Params["mode"]?.ToLower() == "mini",
				TenantName = tennantName,
				RuleCheckTimeoutInMilliseconds = commonConfig.RuleCheckTimeoutInSeconds * 1000,
				LoadColorImages = loadImagesMode == -1 ? commonConfig.LoadColorPicturesByDefault : loadImagesMode == (int)LoadImagesModes.Color,
				SessionRefreshInterval = Math.Max(commonConfig.SessionRefreshInterval, 10000),
				DisableRegionBinding = commonConfig.DisableRegionBinding,
				DisableScriptRules = commonConfig.DisableScriptRules,
				AppWebVersion = applicationWebVersion,
				ServerVersion = version,
				EulaText = await _userSettingsRepository.GetEulaTextAsync(LanguagesTools.GetCurrentCultureLanguageInfo().Id).ConfigureAwait(false),
				IEShowNotification = commonConfig.IEShowNotification,
				IEVerificationNewWindow = commonConfig.IEVerificationNewWindow
			};

			return Ok(result);
		}

		[HttpPost]
		public ActionResult CheckRegexp(string regexp, string value)
		{
			// Both inputs arrive HTML-encoded and are decoded before use.
			var decodedRegexp = HttpUtility.HtmlDecode(regexp);
			var decodedValue = HttpUtility.HtmlDecode(value);

			// An empty value counts as a match before the pattern is even looked at, so an empty
			// pattern returns 400 only for a non-empty value.
			if (string.IsNullOrEmpty(decodedValue))
			{
				return Ok(true);
			}

			if (string.IsNullOrEmpty(decodedRegexp))
			{
				return BadRequest();
			}

			try
			{
				// The pattern is anchored so it must match the whole value: "\d+" becomes "^\d+$",
				// which matches "123" but not "12a".
				var match = new Regex(@"^" + decodedRegexp + @"$");
				return Ok(match.IsMatch(decodedValue));
			}
			catch (Exception ex)
			{
				// An invalid pattern is logged and answered with 400, not passed to the error
				// filter.
				Logger.Error(ex);
				return BadRequest();
			}
		}
		[HttpGet]
		[WelleLiaAuthorize]
		public ActionResult HealthCheckAuth()
		{
			return Ok("Healthy");
		}
		[HttpGet]
		[AllowAnonymous]
		public ActionResult HealthCheck()
		{
			return Ok("Healthy");
		}
			
		/// <summary>
		/// The license is released before the session record is closed. Both per-session cookies
		/// are then expired, keyed by the session id.
		/// </summary>
		private async Task closeSession(int sessionId)
		{
			await _licenseManager.ReleaseCurrentLicenseAsync(sessionId).ConfigureAwait(false);
			await _sessionRepository.CloseSessionAsync(sessionId).ConfigureAwait(false);
			RemoveCookie("SessionInfo" + sessionId);
			RemoveCookie("UserActivity" + sessionId);
		}

		private async Task<string> LogOff()
		{
			// Zero or a negative id means there is no session to close; the auth ticket and token
			// cookie are cleared either way.
			if (_authInfoStorage.CurrentRequestSessionId > 0)
			{
				await closeSession(_authInfoStorage.CurrentRequestSessionId).ConfigureAwait(false);
			}
			_authInfoStorage.ClearAuthTicket();
			RemoveCookie(TokenCookieName);
			// The returned login URL is used by the callers for the redirect or for the JSON
			// redirect payload.
			return RoutingUtils.GetLoginUrl(_commonConfig, Request);
		}

		private void RemoveCookie(string cookieName)
		{
			// Any cookie of this name already queued in the response is dropped first, so only the
			// expiring one is sent.
			if (Response.Cookies.AllKeys.Contains(cookieName))
			{
				Response.Cookies.Remove(cookieName);
			}

			// The cookie expires one second in the past, which makes the browser delete its stored
			// copy.
			Response.Cookies.Add(new HttpCookie(cookieName) { Expires = DateTime.Now.AddSeconds(-1), HttpOnly = true });
		}
	}
}
