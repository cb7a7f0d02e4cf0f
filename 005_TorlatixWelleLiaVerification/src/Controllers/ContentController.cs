/*
 * Builds JavaScript and JSON that the browser client loads at startup: a localization dictionary,
 * a full FC.Environment script, a per-request FC.SessionInfo script and a short FC object with
 * paths and the session id. The station type given to the constructor decides the station name,
 * the content path, a logo override and whether business enums are appended to the environment
 * script. Each script is written into a fresh StringBuilder by JavaScriptUtils, which turns
 * objects into JSON through the shared static JsonSerializer delegate. SessionInfo and ShortFc are
 * child actions, so they render only inside another view.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using System.Web.UI;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.Verification.Utils;
using Torlatix.WelleLia.WebCommon;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Newtonsoft.Json;
using NLog;
using HttpRequest = System.Web.HttpRequest;
using WebCommonResources = Torlatix.WelleLia.WebCommon.App_GlobalResources;

namespace Torlatix.WelleLia.Verification.Controllers;

/// <summary>
/// Provides actions that deal with UI part of the application.
/// </summary>
[AllowTestingAccess]
[SessionState(SessionStateBehavior.ReadOnly)]
public sealed class ContentController : WelleLiaController
{
    /// <summary>
    /// Settings service.
    /// </summary>
    private readonly IUserSettingsService _settingsService;

    /// <summary>
    /// Projects repository service wrapper.
    /// </summary>
    private readonly IProjectRepository _projectRepository;

    /// <summary>
    /// Server info repository service wrapper.
    /// </summary>
    private readonly IServerInfoRepository _serverInfoRepository;

    /// <summary>
    /// Authentication information storage.
    /// </summary>
    private readonly IVerificationAuthInfoStorage _authInfo;

    /// <summary>
    /// Station type.
    /// </summary>
    private readonly StationType _stationType;

    /// <summary>
    /// Scanning area postfix.
    /// </summary>
    private const string ScanningAreaPostfix = "Areas/Scanning/";

    /// <summary>
    /// Initial capacity of the buffer used to build scripts.
    /// </summary>
    public const int InitialBufferCapacity = 4096;

    /// <summary>
    /// Logger.
    /// </summary>
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    /// <summary>
    /// Json serializer
    /// </summary>
    public static readonly Action<object, StringBuilder> JsonSerializer = (obj, sb) =>
    {
        // The writer wraps the caller's StringBuilder, so the JSON is appended straight into the
        // script buffer being built, with invariant culture for numbers; disposing the writer
        // leaves that buffer's content in place.
        using var textWriter = new JsonTextWriter(new StringWriter(sb, CultureInfo.InvariantCulture));
        // No indentation keeps each serialized value on a single line inside the generated script.
        textWriter.Formatting = Formatting.None;
        // A default serializer is created on every call, so no custom converters apply and enum
        // values are written as numbers.
        var serializer = Newtonsoft.Json.JsonSerializer.Create();
        serializer.Serialize(textWriter, obj);
    };

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="settingsService">Settings service.</param>
    /// <param name="projectRepository">Projects repository wrapper.</param>
    /// <param name="serverInfoRepository">Server info repository wrapper.</param>
    /// <param name="authInfo">authentication information storage</param>
    /// <param name="stationType">Station type</param>
    public ContentController(IUserSettingsService settingsService, IProjectRepository projectRepository,
        IServerInfoRepository serverInfoRepository, IVerificationAuthInfoStorage authInfo, StationType stationType)
    {
        _settingsService = settingsService;
        _projectRepository = projectRepository;
        _serverInfoRepository = serverInfoRepository;
        _authInfo = authInfo;
        _stationType = stationType;
    }

    /// <summary>
    /// Return localization js file
    /// </summary>
    [HttpGet]
    [HandleJsonWebApiError]
    public ActionResult GetLocalization()
    {
        // Configuration is resolved per request from the MVC dependency resolver, not injected
        // through the constructor.
        var commonConfig = DependencyResolver.Current.GetService<ICommonConfig>();
        // The inner call collects resources from this assembly's resource namespace into an empty
        // dictionary, and the outer call receives that dictionary and adds the WebCommon resources
        // to it.
        var localization = LocalizationExtension.GetResourcesFromAssembly(
            LocalizationExtension.GetResourcesFromAssembly(new Dictionary<string, Dictionary<string, string>>(),
                Assembly.GetExecutingAssembly(), commonConfig.TechWriterModeActive,
                new[] { "Torlatix.WelleLia.Verification.App_GlobalResources" }, null),
            Assembly.GetAssembly(typeof(WebCommonResources.AboutWindow)), commonConfig.TechWriterModeActive,
            new[] { "Torlatix.WelleLia.WebCommon.App_GlobalResources" }, null);

        Logger.Debug("Localization for was successfully fetched");
        return Ok(localization);
    }

    /// <summary>
    /// Returns the script that describes the client environment.
    /// </summary>
    [AllowAnonymous]
    public async Task<ActionResult> JsEnvironment()
    {
        // The two calls differ only in the boolean flag; their results are exposed to the client
        // as AppPath and AppPathNoTennant.
        var appPath = HttpRequestExtension.GetAbsoluteAppPath(Request, true);
        var appPathNoTennant = HttpRequestExtension.GetAbsoluteAppPath(Request, false);
        var commonConfig = DependencyResolver.Current.GetService<ICommonConfig>();
        // The stored setting is compared with -1 further down, where -1 falls back to the
        // configured colour default.
        var loadImagesMode = await _settingsService.GetInt(UserSettingTypes.LoadImagesMode).ConfigureAwait(false);
        // Falls back to invariant formatting when no current format info is available, so the date
        // fields below always have a pattern.
        var dateInfo = DateTimeFormatInfo.CurrentInfo ?? DateTimeFormatInfo.InvariantInfo;

        var tennantName = string.Empty;
        // When the route carries no tennant value, TennantName stays an empty string.
        if (Request.RequestContext.RouteData.Values.TryGetValue("tennant", out var tennant))
        {
            tennantName = Convert.ToString(tennant);
        }

        var localization = LocalizationExtension.GetResourcesFromAssembly(
            LocalizationExtension.GetResourcesFromAssembly(new Dictionary<string, Dictionary<string, string>>(),
                Assembly.GetExecutingAssembly(), commonConfig.TechWriterModeActive,
                new[] { "Torlatix.WelleLia.Verification.App_GlobalResources" }, null),
            Assembly.GetAssembly(typeof(WebCommonResources.AboutWindow)), commonConfig.TechWriterModeActive,
            new[] { "Torlatix.WelleLia.WebCommon.App_GlobalResources" }, null);

        string stationName;
        string contentPath;
        // Any station type other than these three throws, so the environment script is never built
        // for an unknown station.
        switch (_stationType)
        {
            case StationType.WebCapture:
                stationName = "WebCapture";
                contentPath = appPathNoTennant;
                break;
            case StationType.WebVerification:
                stationName = "Verification";
                contentPath = appPathNoTennant;
                break;
            case StationType.WebScanning:
                stationName = "ScanStation";
                // The postfix is appended directly, so an app path of "/app/" becomes
                // "/app/Areas/Scanning/".
                contentPath = appPathNoTennant + ScanningAreaPostfix;
                break;
            default:
                throw new ArgumentException(nameof(_stationType));
        }

        var applicationWebVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        var serverVersion = await _serverInfoRepository.GetServerVersionAsync().ConfigureAwait(false);

        // Only capture stations change the logo entries of the localization dictionary before it
        // is serialized.
        if (_stationType == StationType.WebCapture)
        {
            // The chained assignment points both the general and the scanning logo keys at the
            // capture logo.
            localization["NonLocalizedResources"]["StationLogoImagePath"] =
                localization["NonLocalizedResources"]["ScanningStationLogoImagePath"] =
                    NonLocalizedResources.CaptureStationLogoImagePath;
        }

        // IsMiniMode is true when the Headless app setting parses as true (bool.Parse throws on
        // other text) or the mode parameter equals "mini" in any letter case. ShortDateFormat
        // lowercases and shortens the year, so "dd.MM.yyyy" becomes "dd.mm.yy". RuleCheckTimeout
        // turns seconds into milliseconds, 30 giving 30000. SessionRefreshInterval is at least
        // 10000, so 5000 becomes 10000. LoadColorPictures uses the config default for -1,
        // otherwise true only for the Color mode. Client templates with the same name make
        // ToDictionary throw.
        var environment = new
        {
            Languages = LanguagesTools.GetAvalibleLanguages(commonConfig.TechWriterMode),
            StationName = stationName,
            StationType = _stationType,
            Localization = localization,
            ContentPath = contentPath,
            IsMiniMode = ConfigurationManager.AppSettings["Headless"] != null && bool.Parse(ConfigurationManager.AppSettings["Headless"])
                || Request.Params["mode"] != null && Request.Params["mode"].ToLower() == "mini",
            AppPath = appPath,
            AppPathNoTennant = appPathNoTennant,
            TennantName = tennantName,
            BasePath = string.Empty,
            FirstDayOfWeek = (int)dateInfo.FirstDayOfWeek,
            Language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName,
            ClientTemplates = ClientTemplateUtils.GetClientTemplates()
                .ToDictionary(t => t.Name, t => new { t.Template, Settings = new { } }),
            LoginUrl = RoutingUtils.GetLoginUrl(commonConfig, Request),
            DateFormat = dateInfo.ShortDatePattern.ToLower(),
            ShortDateFormat = dateInfo.ShortDatePattern.ToLower().Replace("yyyy", "yy").Replace("yyy", "yy"),
            CultureName = CultureInfo.CurrentCulture.Name,
            TimeFormat = dateInfo.LongTimePattern.ToLower(),
            RuleCheckTimeout = commonConfig.RuleCheckTimeoutInSeconds * 1000,
            LoadColorPictures = loadImagesMode == -1 ? commonConfig.LoadColorPicturesByDefault : loadImagesMode == (int)LoadImagesModes.Color,
            commonConfig.CanDownloadBatchResult,
            commonConfig.ShowSuggestsOnTyping,
            commonConfig.CloneSuggestsForNewInstance,
            commonConfig.ReturnToQueuesAfterTaskClose,
            SessionRefreshInterval = Math.Max(commonConfig.SessionRefreshInterval, 10000),
            commonConfig.DisableRegionBinding,
            commonConfig.MinimizeInstanceMenu,
            commonConfig.DisableScriptRules,
            commonConfig.QueueRefreshPeriod,
            ApplicationWebVersion = applicationWebVersion,
            ServerVersion = serverVersion,
            commonConfig.IEShowNotification,
            commonConfig.IEVerificationNewWindow
        };

        // FC.Environment is written first, then the StationType enum is appended under "FC." into
        // the same buffer.
        var script = JavaScriptUtils.BuildEnum(
            JavaScriptUtils.BuildScriptVariable(new StringBuilder(InitialBufferCapacity), "FC.Environment", environment, false, JsonSerializer),
            typeof(StationType), "FC.", false);

        // Scanning stations get only the environment and StationType; the business enums below are
        // added for capture and verification.
        if (_stationType != StationType.WebScanning)
        {
            // The namespace object must exist before the enum definitions below assign members
            // into it, and the "||" keeps an existing object.
            script.Append("FC.BusinessModels = FC.BusinessModels || {};");
            script = JavaScriptUtils.BuildEnum(script, typeof(LoadImagesModes), "FC.BusinessModels.", false);
            script = JavaScriptUtils.BuildEnum(script, typeof(ProcessingStageType), "FC.BusinessModels.", false);
            script = JavaScriptUtils.BuildEnum(script, typeof(BatchFilterType), "FC.BusinessModels.", false);
            script = JavaScriptUtils.BuildEnum(script, typeof(CheckRulesRequestStatus), "FC.BusinessModels.", false);
            // Localized task priorities go through the same serializer, so they end up as compact
            // JSON in the script.
            script = JavaScriptUtils.BuildScriptVariable(script, "FC.BusinessModels.TaskPriorities",
                TaskPriorityExtensions.GetAllLocalizedPriorities(), false, JsonSerializer);
        }

        // The whole buffer is returned as one JavaScript response.
        return JavaScript(script.ToString());
    }

    /// <summary>
    /// Returns the script with information about the current session.
    /// </summary>
    [ChildActionOnly]
    public ActionResult SessionInfo()
    {
        // Each value here may be null, for example for a user without a selected project, and the
        // null-conditional reads below then emit null instead of throwing.
        var user = _authInfo.User;
        var role = _authInfo.CurrentRole;
        // The project list is requested only when a user is present.
        var projects = user != null ? _projectRepository.GetAvailableProjects(true, user.Id) : null;
        var project = _authInfo.CurrentProject;

        // Projects are sorted by name before serialization, so the client receives them in
        // alphabetical order.
        var sessionInfo = new
        {
            Permissions = role?.Permissions,
            ProjectId = project?.Id,
            ProjectUniqueId = project?.UniqueId.ToString(),
            ProjectName = project?.Name,
            Projects = projects?.OrderBy(pi => pi.Name),
            RoleId = role?.Id,
            SessionId = _authInfo.CurrentRequestSessionId
        };

        // The built StringBuilder is passed as the partial view's model, which writes the
        // FC.SessionInfo assignment into the host page.
        return PartialView(JavaScriptUtils.BuildScriptVariable(new StringBuilder(InitialBufferCapacity), "FC.SessionInfo",
            sessionInfo, false, JsonSerializer));
    }

    /// <summary>
    /// Returns the script with short application information.
    /// </summary>
    [ChildActionOnly]
    public ActionResult ShortFc()
    {
        // Same path pair as in JsEnvironment, but without the settings and localization work, for
        // pages that need only the basics.
        var appPath = HttpRequestExtension.GetAbsoluteAppPath(Request, true);
        var appPathNoTennant = HttpRequestExtension.GetAbsoluteAppPath(Request, false);
        var loginUrl = RoutingUtils.GetLoginUrl(DependencyResolver.Current.GetService<ICommonConfig>(), Request);
        // The SESSIONID value is read from the response headers; if it is missing or not an
        // integer, TryParse leaves sessionId at 0.
        int.TryParse(Response.Headers["SESSIONID"], out var sessionId);

        var shortInfo = new
        {
            AppPath = appPath,
            AppPathNoTennant = appPathNoTennant,
            SessionId = sessionId,
            LoginUrl = loginUrl
        };

        // Unlike the other scripts, this one assigns its object to "FC" itself rather than to a
        // member of FC.
        return PartialView(JavaScriptUtils.BuildScriptVariable(new StringBuilder(InitialBufferCapacity), "FC",
            shortInfo, false, JsonSerializer));
    }
}
