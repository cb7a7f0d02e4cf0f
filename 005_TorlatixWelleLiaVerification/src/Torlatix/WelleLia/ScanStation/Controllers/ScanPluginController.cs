/*
 * Prepares what the browser needs to start a local scan plugin for a project. The JSON it returns
 * holds the plugin URL, an ampersand-separated session string, the configured plugin version and
 * the proxy flag. With no project, it returns a JSON redirect to project selection instead.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Torlatix.WelleLia.ScanStation.Infrastructure;
using System.Web.Mvc;
using Torlatix.WelleLia.ScanStation.Infrastructure.ModelBinders;
using Torlatix.WelleLia.ScanStation.Models.BatchModels;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Properties;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.ScanStation.Controllers
{
	[WelleLiaAuthorize(UseSessionInfo = false)]
	public class ScanPluginController : Controller
	{
		private readonly IUserSettingsService _userSettingsService;
		private readonly ICommonConfig _commonConfig;
		private readonly StationType _stationType;

		public ScanPluginController(
			IUserSettingsService userSettingsService,
			ICommonConfig commonConfig,
			StationType stationType)
		{
			_userSettingsService = userSettingsService;
			_commonConfig = commonConfig;
			_stationType = stationType;
		}

		public async Task<ActionResult> StartPluginSessionInfo(string projectGuid)
		{
			// The redirect URL is made absolute in the current request's scheme.
			if(string.IsNullOrEmpty(projectGuid))
				return new JsonRedirectActionResult(Url.Action("Index", "Project", null, Request.Url.Scheme), "Project not selected");
			// Windows-authenticated requests send no ticket. Other requests embed the stored auth
			// ticket as "Ticket=<value>".
			var ticket = HttpContext.Request.IsWindowsAuthentication()
								? ""
								: $"Ticket={await _userSettingsService.Get(UserSettingTypes.AuthTicket).ConfigureAwait(false)}";
			// Falls back to ApplicationServer when no scan-plugin server is configured, and
			// prefixes it with the request's scheme.
			var applicationServer = string.IsNullOrEmpty(_commonConfig.ScanPluginApplicationServer) ? _commonConfig.ApplicationServer : _commonConfig.ScanPluginApplicationServer;
			var appUrl = Request.Url.Scheme + Uri.SchemeDelimiter + applicationServer;
			// Nine fields in a fixed positional order: server URL, an empty field, ticket, project
			// GUID, role id, station type, zero, whether a ticket was sent, and the "tennant"
			// route value. Text fields are URL-encoded so that no "&" inside them can split a
			// field. For example, the ticket field arrives as "Ticket%3d<value>".
			var sessionInfo = $"{HttpUtility.UrlEncode(appUrl + "\\|/12")}&" +
								$"{""}&" +
								$"{(string.IsNullOrEmpty(ticket) ? "" : HttpUtility.UrlEncode(ticket))}&" +
								$"{HttpUtility.UrlEncode(projectGuid.ToUpperInvariant())}&" +
								$"{(_stationType == StationType.WebScanning ? (int) UserRoles.WebScanning : (int) UserRoles.WebLaunch)}&" +
								$"{(int) _stationType}&" +
								$"{0}&" +
								$"{(string.IsNullOrEmpty(ticket) ? "false" : "true")}&" +
								$"{HttpUtility.UrlEncode((Request.RequestContext.RouteData.Values["tennant"] ?? "").ToString())}";

			var link = "http://localhost:53633/abbyyscanplugin/";
			return
				Json(new
				{
					url = link,
					temporarySessionInfo = sessionInfo,
					pluginVersion = Settings.Default.PluginVersion,
					useProxy = _commonConfig.IsScanPluginProxyRequired
				}, JsonRequestBehavior.AllowGet);
		}

		public void CloseSession(int sessId)
		{
			Thread.Sleep(1000);
		}
	}
}
