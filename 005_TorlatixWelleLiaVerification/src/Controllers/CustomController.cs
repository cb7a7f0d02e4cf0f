/*
 * Tells browser scripts where the sibling scanning, verification and login apps live, sends
 * capture stations to the verification app, and returns the current user's name. The injected
 * station type chooses both the URLs and the default page in Environment, and whether Index
 * redirects. Environment hands an anonymous object and the shared JsonSerializer delegate to
 * JavaScriptUtils.BuildScriptVariable and returns the result as script text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.WebCommon.ServerTools;
using Newtonsoft.Json;


namespace Torlatix.WelleLia.Verification.Controllers
{
    /// <summary>
    /// A read-only session takes no exclusive session lock, so requests from one session do not
    /// wait on each other here.
    /// </summary>
    [SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
    public sealed class CustomController : WelleLiaController
    {
        private readonly ISecurityWrapper _securityWrapper;
        private readonly StationType _stationType;

        public CustomController(ISecurityWrapper securityWrapper, StationType stationType)
        {
            _securityWrapper = securityWrapper;
            _stationType = stationType;
        }


        [AllowAnonymous]
        // one action to prevent urls in JSON file copy errors
        public ActionResult Environment()
        {
            var absoluteAppPath = Request.GetAbsoluteAppPath(true);

            var absoluteAppBasePath = Request.GetAbsoluteAppPath();

            var appName = absoluteAppPath.Substring(absoluteAppBasePath.Length);

            var scanning = absoluteAppPath;
            var verification = absoluteAppPath;
            var defaultPage = (int)Pages.verify;

            // Other station types keep both URLs at this app's own path and the default page at
            // verify.
            switch (_stationType)
            {
                case StationType.WebScanning:
                    verification = absoluteAppBasePath + "../Verification/" + appName;
                    defaultPage = (int)Pages.scanning;
                    break;
                
                case StationType.WebVerification:
                    scanning = absoluteAppBasePath + "../Scanning/" + appName;
                    break;

            }

            // The login URL is built the same way for every station type.
            var login = absoluteAppBasePath + "../Login/" + appName;

            var result = new
                {
                    absoluteAppPath,
                    absoluteAppBasePath,
                    scanning,
                    verification,
                    login,
                    defaultPage
                };


            var jsBuilder = JavaScriptUtils.BuildScriptVariable(new StringBuilder(), "Environment",
                result, false, JsonSerializer);

            return base.JavaScript(jsBuilder.ToString());
        }

        /// <summary>
        /// These numbers are the defaultPage values the script receives.
        /// </summary>
        private enum Pages
        {
            verify = 1,
            scanning = 2
        };
        public ActionResult Index()
        {
            if (_stationType == StationType.WebCapture)
            {
                var absoluteAppPath = Request.GetAbsoluteAppPath(true);
                var absoluteAppBasePath = Request.GetAbsoluteAppPath();
                var appName = absoluteAppPath.Substring(absoluteAppBasePath.Length);
                var url = absoluteAppBasePath + "../Verification/Custom/" + appName;
                return Redirect(url);
            }
            return View();

        }

        [HttpGet]
        public async Task<JsonResult> CurrentUserName()
        {
            var user = await _securityWrapper.GetCurrentUserAsync(true).ConfigureAwait(false);
            // A null user yields an empty string; AllowGet is needed because MVC otherwise refuses
            // JSON on a GET.
            return new JsonResult { Data = user == null ? string.Empty : user.FullName, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
        }

        /// <summary>
        /// Appends compact JSON with default serializer settings straight to the caller's
        /// StringBuilder, using invariant culture for the writer.
        /// </summary>
        public static readonly Action<object, StringBuilder> JsonSerializer = (obj, sb) =>
        {
            using (TextWriter sr = new StringWriter(sb, CultureInfo.InvariantCulture))
            using (var writer = new JsonTextWriter(sr))
            {
                writer.Formatting = Formatting.None;
                Newtonsoft.Json.JsonSerializer jsonSerializer = Newtonsoft.Json.JsonSerializer.Create(null);
                jsonSerializer.Serialize(writer, obj);
            }
        };
    }
}
