/*
 * Handles sign-out and reports the signed-in user's name as JSON. Logoff clears the user's data
 * through the cleanup service, then redirects to the login URL built from common config and the
 * current request.
 */
using System.Web;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;

namespace Torlatix.WelleLia.ScanStation.Controllers
{
	[WelleLiaAuthorize(UseSessionInfo = false)]
	public class LoginController : Controller
	{
		private readonly ICommonConfig _commonConfig;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;

		private readonly ISettingsCleanup _cleanupService;

		public LoginController(
			ICommonConfig commonConfig,
			IVerificationAuthInfoStorage authInfoStorage,
			ISettingsCleanup cleanupService)
		{
			_commonConfig = commonConfig;
			_authInfoStorage = authInfoStorage;
			_cleanupService = cleanupService;
		}

		public ActionResult Logoff()
		{
			// These no-cache headers stop the browser from keeping a copy of the sign-out
			// response.
			Response.Cache.SetCacheability(HttpCacheability.NoCache);
			Response.AddHeader("Expires", "0");
			Response.AddHeader("Pragma", "no-cache");

			return Redirect(logOff());
		}

		/// <summary>
		/// Need for check actual Economic Operator name
		/// </summary>
		public ActionResult CurrentUserName()
		{
			// When no user is stored this returns a JSON null instead of failing.
			return Json(_authInfoStorage.User?.FullName, JsonRequestBehavior.AllowGet);
		}

		private string logOff()
		{
			_cleanupService.CleanUserData();
			return RoutingUtils.GetLoginUrl(_commonConfig, Request);
		}
	}
}
