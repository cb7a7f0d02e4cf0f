/*
 * Provides server-side helpers for a shared web UI module: plain data shapes for dialog buttons
 * and EULA records, startup registration of a route and of script and style bundles, cookie
 * access, a snapshot of request data, EULA text lookup with a language fallback, and a base class
 * that sends load and save requests to a file service. AppStart.Start runs once at application
 * start. It first inserts a route that sends WebCommonNew paths to an embedded-resource handler,
 * then sets the bundle path provider and registers bundles over those paths.
 * DefaultHttpContextProvider copies request values out of an HttpContext. FileServiceWrapperBase
 * hands such a provider, with ticket storage and server settings, to an HttpWebServiceProxy and
 * formats the bodies that the proxy sends. CookieStore reads and writes through
 * HttpContext.Current, so it needs a request in progress.
 */
using Torlatix.WelleLia.WebCommon.ServerTools;
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// Settable data with no logic; every property stays null or false until a caller assigns it.
    /// </summary>
    public sealed class ButtonInfo
    {
        public string Title { get; set; }
        public string Action { get; set; }
        public bool IsDefault { get; set; }
    }
}
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// Holds whether the EULA was shown and the list of known agreements. EulaSettingsName is a
    /// const, so assemblies that use it compile its value into their own code.
    /// </summary>
    public sealed class EulaSettings
    {
        public const string EulaSettingsName = "EulaSettings";

        public bool IsShown { get; set; }

        /// <summary>
        /// Null until assigned, so code that walks the agreements has to handle null as well as an
        /// empty array.
        /// </summary>
        public EulaItem[] ExistingAgreements { get; set; }
    }
}
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// One stored agreement, shaped for XmlSerializer, which writes each public read-write property
    /// that is not ignored as an element by default.
    /// </summary>
    public sealed class EulaItem
    {
        public System.DateTime UploadDate { get; set; }

        public string FileName { get; set; }

        public bool IsDefault { get; set; }

        public string LanguageId { get; set; }

        /// <summary>
        /// Excluded from XML serialization, so after an XmlSerializer round trip Text is null and
        /// has to be filled by other means.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Text { get; set; }
    }
}
namespace Torlatix.WelleLia.WebCommonNew
{
    public static class AppStart
    {
        /// <summary>
        /// Each call changes process-wide static tables and inserts one more route at position 0,
        /// so it is called once, before requests are served.
        /// </summary>
        public static void Start()
        {
            configureRoutes();
            configureBundles();
        }

        static void configureBundles()
        {
            // Bundles resolve their include paths through BundleTable.VirtualPathProvider.
            // Replacing it before any bundle is added lets the ~/WebCommonNew paths below resolve
            // through the embedded provider, which is given the host's original provider.
            System.Web.Optimization.BundleTable.VirtualPathProvider = new Torlatix.WelleLia.WebCommon.EmbeddedVirtualPathProvider(System.Web.Hosting.HostingEnvironment.VirtualPathProvider);

            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew").Include(
                "~/WebCommonNew/Scripts/FC.js",
                "~/WebCommonNew/Scripts/DialogBase.js",
                "~/WebCommonNew/Scripts/HorizontalSeparator.js",
                "~/WebCommonNew/Scripts/DataTableContainer.js",
                "~/WebCommonNew/Scripts/FlatMultibutton.js",
                "~/WebCommonNew/Scripts/CheckboxMultiSelect.js",
                "~/WebCommonNew/Scripts/ko.binding.CheckboxMultiSelect.js",
                "~/WebCommonNew/Scripts/NonContextFunction.js",
                "~/WebCommonNew/Scripts/ScrollBarMini.js",
                "~/WebCommonNew/Scripts/ScrollBarNew.js",
                "~/WebCommonNew/Scripts/Utils/*.js",
                "~/WebCommonNew/Scripts/PopupButton.js",
                "~/WebCommonNew/Scripts/carousel.js",
                "~/WebCommonNew/Scripts/EulaWindow.js"
            ));

            // A subset of the main bundle. Its Utils scripts are listed one by one rather than by
            // wildcard, so a new file in Utils shows up in ~/WebCommonNew but not here until it is
            // added to this list.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/Base").Include(
                "~/WebCommonNew/Scripts/FC.js",
                "~/WebCommonNew/Scripts/DataTableContainer.js",
                "~/WebCommonNew/Scripts/DialogBase.js",
                "~/WebCommonNew/Scripts/Utils/HotkeyTools.js",
                "~/WebCommonNew/Scripts/Utils/CaretTools.js",
                "~/WebCommonNew/Scripts/Utils/CommonItems.js",
                "~/WebCommonNew/Scripts/Utils/Dialogs.js",
                "~/WebCommonNew/Scripts/Utils/HeaderTooltip.js",
                "~/WebCommonNew/Scripts/Utils/dataTable.defaults.js",
                "~/WebCommonNew/Scripts/Utils/EventLogger.js",
                "~/WebCommonNew/Scripts/Utils/locationTools.js",
                "~/WebCommonNew/Scripts/Utils/elementBinding.js",
                "~/WebCommonNew/Scripts/NonContextFunction.js",
                "~/WebCommonNew/Scripts/EulaWindow.js"
            ));

            // Controls and helpers that complement Base: scroll bars, multibuttons, carousel,
            // popup button and more utility scripts.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/Ext").Include(
                "~/WebCommonNew/Scripts/HorizontalSeparator.js",
                "~/WebCommonNew/Scripts/FlatMultibutton.js",
                "~/WebCommonNew/Scripts/CheckboxMultiSelect.js",
                "~/WebCommonNew/Scripts/ko.binding.CheckboxMultiSelect.js",
                "~/WebCommonNew/Scripts/ScrollBarMini.js",
                "~/WebCommonNew/Scripts/ScrollBarNew.js",
                "~/WebCommonNew/Scripts/Utils/DomClassWrapper.js",
                "~/WebCommonNew/Scripts/Utils/CanvasUtils.js",
                "~/WebCommonNew/Scripts/Utils/CssTools.js",
                "~/WebCommonNew/Scripts/Utils/eventData.js",
                "~/WebCommonNew/Scripts/Utils/Serialize.js",
                "~/WebCommonNew/Scripts/Utils/CaretTools.js",
                "~/WebCommonNew/Scripts/carousel.js",
                "~/WebCommonNew/Scripts/PopupButton.js"
            ));

            // Layout view models are kept apart from the component bundles, so a page gets them
            // only by rendering ~/WebCommonNewLayouts itself.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNewLayouts").Include(
                "~/WebCommonNew/Scripts/Layouts/MainMasterViewModel.js",
                "~/WebCommonNew/Scripts/Layouts/OperatorMasterViewModel.js",
                "~/WebCommonNew/Scripts/Layouts/ProjectMasterViewModel.js",
                "~/WebCommonNew/Scripts/Layouts/BatchMasterViewModel.js"
            ));

            // Each CSS file here is passed through an ImageUrlRewrite item transform, which is
            // applied to that file's content as it is bundled. The WebCommonCss files further down
            // get no transform.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/WebCommonLayoutsCSS")
                .Include("~/WebCommonNew/Styles/HeaderStyles.css", new Torlatix.WelleLia.WebCommonNew.ServerTools.ImageUrlRewrite())
                .Include("~/WebCommonNew/Styles/footerStyles.css", new Torlatix.WelleLia.WebCommonNew.ServerTools.ImageUrlRewrite())
            );

            // Third-party libraries. The jQuery and Knockout versions are part of the file names,
            // so an upgrade means changing these paths. The datepicker-* pattern takes every file
            // in that folder whose name starts with datepicker-.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNewExternal").Include(
                "~/WebCommonNew/Scripts/External/hotkeys.min.js",
                "~/WebCommonNew/Scripts/External/jquery-3.5.1.min.js",
                "~/WebCommonNew/Scripts/External/jquery-ui.js",
                "~/WebCommonNew/Scripts/External/knockout-3.5.1.js",
                "~/WebCommonNew/Scripts/External/knockout-fast-foreach.min.js",
                "~/WebCommonNew/Scripts/External/sammy.js",
                "~/WebCommonNew/Scripts/External/datepicker-*"
            ));

            // Same libraries as ~/WebCommonNewExternal but without knockout-fast-foreach and
            // sammy.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNewExternal/Base").Include(
                "~/WebCommonNew/Scripts/External/hotkeys.min.js",
                "~/WebCommonNew/Scripts/External/jquery-3.5.1.min.js",
                "~/WebCommonNew/Scripts/External/jquery-ui.js",
                "~/WebCommonNew/Scripts/External/knockout-3.5.1.js",
                "~/WebCommonNew/Scripts/External/datepicker-*"
            ));

            // From here on, each DataTables piece is registered as a style bundle ending in Css
            // and a script bundle of the matching name, so a page enables a feature by rendering
            // both.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DataTablesCss")
                .Include("~/WebCommonNew/Styles/DataTables/css/dataTables.custom.css")
            );
            // jquery.dataTables.js is a jQuery plugin, so this bundle has to be rendered after one
            // of the external bundles that carry jQuery.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DataTables")
                .Include("~/WebCommonNew/Scripts/External/DataTables/js/jquery.dataTables.js")
            );

            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DTButtonsCss")
                .Include("~/WebCommonNew/Styles/DataTables/extensions/Buttons/css/buttons.dataTables.css")
            );
            // Buttons extension scripts need the core DataTables bundle loaded first. Within this
            // bundle, dataTables.buttons.js is listed before the button types that register on it.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DTButtons")
                .Include(
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/Buttons/js/dataTables.buttons.js",
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/Buttons/js/buttons.colVis.js",
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/Buttons/js/dataTables.colResize.js",
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/Buttons/js/buttons.print.js",
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/Buttons/js/buttons.html5.js",
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/Buttons/js/dataTables.buttons.settings.js"
                )
            );

            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DTAutoFillCss")
                .Include("~/WebCommonNew/Styles/DataTables/extensions/AutoFill/css/autoFill.dataTables.css")
            );
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DTAutoFill")
                .Include("~/WebCommonNew/Scripts/External/DataTables/extensions/AutoFill/js/dataTables.autoFill.js")
            );

            // ColReorder and RowReorder are served together, so a page cannot load one without the
            // other.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DTReorderCss")
                .Include(
                    "~/WebCommonNew/Styles/DataTables/extensions/ColReorder/css/colReorder.dataTables.css",
                    "~/WebCommonNew/Styles/DataTables/extensions/RowReorder/css/rowReorder.dataTables.css"
                )
            );
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DTReorder")
                .Include(
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/ColReorder/js/dataTables.colReorder.js",
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/RowReorder/js/dataTables.rowReorder.js"
                )
            );

            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DTFixedCss")
                .Include(
                    "~/WebCommonNew/Styles/DataTables/extensions/FixedColumns/css/fixedColumns.dataTables.css",
                    "~/WebCommonNew/Styles/DataTables/extensions/FixedHeader/css/fixedHeader.dataTables.css"
                )
            );
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DTFixed")
                .Include(
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/FixedColumns/js/dataTables.fixedColumns.js",
                    "~/WebCommonNew/Scripts/External/DataTables/extensions/FixedHeader/js/dataTables.fixedHeader.js"
                )
            );

            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DTKeyTableCss")
                .Include("~/WebCommonNew/Styles/DataTables/extensions/KeyTable/css/keyTable.dataTables.css")
            );
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DTKeyTable")
                .Include("~/WebCommonNew/Scripts/External/DataTables/extensions/KeyTable/js/dataTables.keyTable.js")
            );

            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DTResponsiveCss")
                .Include("~/WebCommonNew/Styles/DataTables/extensions/Responsive/css/responsive.dataTables.css")
            );
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DTResponsive")
                .Include("~/WebCommonNew/Scripts/External/DataTables/extensions/Responsive/js/dataTables.responsive.js")
            );

            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DTScrollerCss")
                .Include("~/WebCommonNew/Styles/DataTables/extensions/Scroller/css/scroller.dataTables.css")
            );
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DTScroller")
                .Include("~/WebCommonNew/Scripts/External/DataTables/extensions/Scroller/js/dataTables.scroller.js")
            );

            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/DTSelectCss")
                .Include("~/WebCommonNew/Styles/DataTables/extensions/Select/css/select.dataTables.css")
            );
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.ScriptBundle("~/WebCommonNew/DTSelect")
                .Include("~/WebCommonNew/Scripts/External/DataTables/extensions/Select/js/dataTables.select.js")
            );

            // Site-wide component styles, bundled as they are with no item transform.
            System.Web.Optimization.BundleTable.Bundles.Add(new System.Web.Optimization.StyleBundle("~/WebCommonNew/WebCommonCss")
                .Include("~/WebCommonNew/Styles/torlatixIcons.css")
                .Include("~/WebCommonNew/Styles/common-items.css")
                .Include("~/WebCommonNew/Styles/modalDialog.css")
                .Include("~/WebCommonNew/Styles/notifications.css")
                .Include("~/WebCommonNew/Styles/noncontext.css")
                .Include("~/WebCommonNew/Styles/generalControls.css")
                .Include("~/WebCommonNew/Styles/flatRadioButton.css")
                .Include("~/WebCommonNew/Styles/flatMultibutton.css")
                .Include("~/WebCommonNew/Styles/scrollBars.css")
                .Include("~/WebCommonNew/Styles/sourcesanspro.css")
                .Include("~/WebCommonNew/Styles/slider.css")
                .Include("~/WebCommonNew/Styles/switches.css")
                .Include("~/WebCommonNew/Styles/webcommonImages.css")
                .Include("~/WebCommonNew/Styles/carousel.css")
                .Include("~/WebCommonNew/Styles/popupButton.css")
            );
        }

        private static void configureRoutes()
        {
            // ASP.NET routing treats a string constraint as a regular expression matched against
            // the whole segment, ignoring case. For example, /WebCommonNew/Scripts/FC.js and
            // /webcommonnew/Scripts/FC.js both match and give file = Scripts/FC.js.
            var constraints = new System.Web.Routing.RouteValueDictionary();
            constraints.Add("moduleName", "WebCommonNew");
            // Inserted at position 0 so that this catch-all pattern is matched before any route
            // the host application registers. The {moduleName} constraint limits the first path
            // segment to "WebCommonNew", and the rest of the path goes into {file}.
            System.Web.Routing.RouteTable.Routes.Insert(0, new System.Web.Routing.Route("{moduleName}/{*file}",
                new System.Web.Routing.RouteValueDictionary(),
                constraints,
                new Torlatix.WelleLia.WebCommon.EmbeddedResourceRouteHandler()
            ));
        }
    }
}
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public static class AntiForgeryTools
    {
        /// <summary>
        /// Returns the same name on every call: a fixed prefix followed by the UrlTokenEncode form
        /// of a constant string's UTF-8 bytes. That form replaces Base64's + and / with - and _ and
        /// writes the padding count as a trailing digit, so the result contains no characters that
        /// are awkward in a cookie name.
        /// </summary>
        public static string GetCookieName()
        {
            return "__RequestVerificationToken_" + System.Web.HttpServerUtility.UrlTokenEncode(System.Text.Encoding.UTF8.GetBytes("wellelia12"));
        }
    }
}
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// Every member goes through HttpContext.Current, which is null outside a request, for example
    /// on a background thread, and then the member throws NullReferenceException.
    /// </summary>
    public class CookieStore
    {
        /// <summary>
        /// Expiry is an absolute time worked out from the server's local clock. For example, an
        /// expires of 30 minutes called at 10:00 gives a cookie that expires at 10:30. HttpOnly is
        /// always set, and Secure follows secureSsl.
        /// </summary>
        public static void SetCookie(string key, string value, System.TimeSpan expires, bool secureSsl)
        {
            var cookie = new System.Web.HttpCookie(key, value)
            {
                HttpOnly = true,
                Expires = System.DateTime.Now.Add(expires)
            };

            cookie.Secure = secureSsl;

            // When the browser sent a cookie with this key, Response.SetCookie updates the
            // response's cookie of that name; otherwise the new cookie is added to the response
            // collection.
            if (System.Web.HttpContext.Current.Request.Cookies[key] != null)
            {
                System.Web.HttpContext.Current.Response.SetCookie(cookie);
            }
            else
            {
                System.Web.HttpContext.Current.Response.Cookies.Add(cookie);
            }
        }

        /// <summary>
        /// Reads only the request's cookie collection and returns an empty string, never null, when
        /// the key is absent, so a missing cookie and an empty one look the same to callers.
        /// </summary>
        public static string GetCookie(string key)
        {
            var value = string.Empty;
            var cookie = System.Web.HttpContext.Current.Request.Cookies[key];
            if (cookie != null)
            {
                value = cookie.Value;
            }

            return value;
        }
    }
}
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// All values are copied out in the constructor and no reference to the HttpContext is kept, so
    /// the object can still be read after the request has ended.
    /// </summary>
    [System.Serializable]
    public class DefaultHttpContextProvider : IHttpContextProvider
    {
        /// <summary>
        /// Built with OrdinalIgnoreCase, so a lookup for x-forwarded-for finds a header sent as
        /// X-Forwarded-For.
        /// </summary>
        readonly System.Collections.Specialized.NameValueCollection _headers;

        public string Scheme { get; }

        public bool IsWinAuth { get; }

        public System.Security.Principal.IIdentity Identity { get; }

        public string Tenant { get; }

        public string UserHostAddress { get; }

        public DefaultHttpContextProvider(System.Web.HttpContext httpContext)
        {
            Scheme = httpContext.Request.Url.Scheme;
            IsWinAuth = httpContext.Request.IsWindowsAuthentication();
            // HttpContext.User can be null, for example before authentication has run, so Identity
            // may be null and consumers check it.
            Identity = httpContext.User?.Identity;
            Tenant = httpContext.Request.GetTenant();
            // The headers are copied into a plain collection: the provider is serialized into script
            // rule domains, and the request's own header collection is not serializable under Mono.
            _headers = new System.Collections.Specialized.NameValueCollection(System.StringComparer.OrdinalIgnoreCase) { httpContext.Request.Headers };
            UserHostAddress = httpContext.Request.UserHostAddress;
        }

        /// <summary>
        /// Delegates to a GetAdditionalHeaders extension on the copied headers, so the result
        /// reflects the request as it was when this provider was built.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetAdditionalHeaders(string[] additionalHeaders = null)
        {
            return _headers.GetAdditionalHeaders(additionalHeaders);
        }
    }
}
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public static class EulaTextReciever
    {
        const string DefaultEulaSettingName = "EulaText";

        /// <summary>
        /// Asks for the language-specific setting first and falls back to the default setting when
        /// that returns null or empty. For example, langId "de" reads EulaText_DE and then
        /// EulaText. The fallback result is returned as it is, so it can itself be null or empty.
        /// </summary>
        public static string GetCurrentEula(string langId, System.Func<string, string> getSetting)
        {
            var res = getSetting.Invoke(GetLocalizedSettingName(langId));
            if (!string.IsNullOrEmpty(res))
            {
                return res;
            }

            return getSetting.Invoke(DefaultEulaSettingName);
        }

        /// <summary>
        /// Same lookup order as GetCurrentEula. Because of ConfigureAwait(false), the second
        /// getSetting call may run on a thread-pool thread without the request's synchronization
        /// context, so the callback cannot rely on HttpContext.Current there.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> GetCurrentEulaAsync(string langId, System.Func<string, System.Threading.Tasks.Task<string>> getSetting)
        {
            var res = await getSetting.Invoke(GetLocalizedSettingName(langId)).ConfigureAwait(false);
            if (!string.IsNullOrEmpty(res))
            {
                return res;
            }

            return await getSetting.Invoke(DefaultEulaSettingName).ConfigureAwait(false);
        }

        /// <summary>
        /// A null or empty langId maps to the default name itself. In that case both lookups in
        /// GetCurrentEula use EulaText. ToUpper follows the current culture's casing rules.
        /// </summary>
        public static string GetLocalizedSettingName(string langId)
        {
            if (string.IsNullOrEmpty(langId))
            {
                return DefaultEulaSettingName;
            }

            return $"{DefaultEulaSettingName}_{langId.ToUpper()}";
        }
    }
}
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// Base class for file service wrappers. Derived classes call the protected load and save
    /// methods, which format a request body and pass it with its content type to the proxy built in
    /// the constructor.
    /// </summary>
    public abstract class FileServiceWrapperBase
    {
        protected readonly IHttpContextProvider Provider;
        /// <summary>
        /// Created once per wrapper from the constructor arguments. Every load and save request
        /// goes through this one proxy.
        /// </summary>
        readonly HttpWebServiceProxy _serviceProxy;

        const string MultipartContentTypeFormat = "multipart/form-data; boundary={0}";
        /// <summary>
        /// Each form field part starts with CRLF and --boundary, then a content-disposition header
        /// naming the field, a blank line and the value.
        /// </summary>
        const string SaveRequestBodyFormat = "\r\n--{0}\r\ncontent-disposition: form-data; name=\"{1}\"\r\n\r\n{2}";
        /// <summary>
        /// The blob part's headers end with the blank line, so the raw object body has to be
        /// appended immediately after it.
        /// </summary>
        const string SaveRequestBlobFormat = "\r\n--{0}\r\ncontent-disposition: form-data; name=\"blob\";filename=\"data.txt\"\r\nContent-Type: application/octet-stream\r\nContent-Transfer-Encoding: binary\r\n\r\n";
        const string FileServiceLoadObjectContentType = "application/x-www-form-urlencoded";
        /// <summary>
        /// URL-encoded form body. Values are placed into it as they are, with no escaping, and
        /// objectType is written as its integer value.
        /// </summary>
        const string FileServiceLoadObjectFormat = "Action=Load&sessionId={0}&projectId={1}&batchId={2}&objectType={3}&streamName={4}&objectId={5}&version={6}&parentId={7}";
        /// <summary>
        /// The closing delimiter adds -- after the boundary, which ends the multipart body.
        /// </summary>
        const string SaveRequestEndFormat = "\r\n--{0}--\r\n";
        static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        protected FileServiceWrapperBase(IHttpContextProvider provider, IAuthInfoStorage ticketStorage, string appServer, string urlSuffixWindows, string urlSuffixCustom, bool useClientCertificate, string clientCertificateThumbprint, string[] additionalHeaders)
        {
            Provider = provider;
            _serviceProxy = new HttpWebServiceProxy(provider, ticketStorage, appServer, urlSuffixWindows, urlSuffixCustom, useClientCertificate, clientCertificateThumbprint, additionalHeaders);
        }

        /// <summary>
        /// Builds the form body and returns the proxy's byte array unchanged. For example,
        /// sessionId 5, projectId 2, batchId 7, an objectType whose value is 3, streamName main,
        /// objectId 9 and the defaults give
        /// Action=Load&amp;sessionId=5&amp;projectId=2&amp;batchId=7&amp;objectType=3&amp;streamName=main&amp;objectId=9&amp;version=0&amp;parentId=0.
        /// </summary>
        protected byte[] LoadObject(int sessionId, int projectId, int batchId, FileServiceObjectType objectType, string streamName, int objectId, int objectVersion = 0, int parentId = 0)
        {
            var req = string.Format(FileServiceLoadObjectFormat,
                sessionId, projectId, batchId, (int) objectType, streamName,
                objectId, objectVersion, parentId);

            Logger.Debug($"LoadObject sessionId:{sessionId} projectId:{projectId} batchId:{batchId} " +
                    $"objectType:{objectType} streamName:{streamName} objectId:{objectId}" +
                    $" objectVersion:{objectVersion} parentId:{parentId}");
            return _serviceProxy.ExecuteRequest(req, FileServiceLoadObjectContentType);
        }

        /// <summary>
        /// Same body and content type as LoadObject, sent through the proxy's async path.
        /// ConfigureAwait(false) keeps the continuation off the caller's synchronization context.
        /// </summary>
        protected async System.Threading.Tasks.Task<byte[]> LoadObjectAsync(int sessionId, int projectId, int batchId, FileServiceObjectType objectType, string streamName, int objectId, int objectVersion = 0, int parentId = 0)
        {
            var req = string.Format(FileServiceLoadObjectFormat,
                sessionId, projectId, batchId, (int)objectType, streamName,
                objectId, objectVersion, parentId);

            Logger.Debug($"LoadObjectAsync sessionId:{sessionId} projectId:{projectId} batchId:{batchId} " +
                    $"objectType:{objectType} streamName:{streamName} objectId:{objectId}" +
                    $" objectVersion:{objectVersion} parentId:{parentId}");
            return await _serviceProxy.ExecuteRequestAsync(req, FileServiceLoadObjectContentType).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds a multipart/form-data body by hand: one part for each field, then a blob part
        /// carrying objectBody, then the closing delimiter. The same boundary value appears in
        /// every delimiter and in the Content-Type header.
        /// </summary>
        protected void SaveObject(int sessionId, int projectId, int batchId, FileServiceObjectType objectType, string streamName, int objectId, int objectVersion, string objectBody, int parentId = 0)
        {
            var sb = new System.Text.StringBuilder();
            // The boundary is the local clock in ticks, an 18-digit number at present. It is read
            // once into a local because every delimiter and the header must carry exactly the same
            // value.
            long boundaryTicks = System.DateTime.Now.Ticks;
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "Action", "Save");
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "sessionId", sessionId);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "projectId", projectId);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "batchId", batchId);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "objectType", (int) objectType);
            // Only streamName goes through EncodingTools.ConvertToBase64. The numeric fields are
            // written as decimal text, and objectType as its integer value.
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "streamName", EncodingTools.ConvertToBase64(streamName));
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "objectId", objectId);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "version", objectVersion);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "parentId", parentId);
            sb.AppendFormat(SaveRequestBlobFormat, boundaryTicks);
            // objectBody is appended verbatim after the blob headers, with no escaping or encoding
            // at this point.
            sb.Append(objectBody);
            sb.AppendFormat(SaveRequestEndFormat, boundaryTicks);

            Logger.Debug($"SaveObject sessionId:{sessionId} projectId:{projectId} batchId:{batchId} " +
                    $"objectType:{objectType} streamName:{streamName} objectId:{objectId}" +
                    $" objectVersion:{objectVersion} parentId:{parentId}");
            // The content type names the same boundary, for example multipart/form-data; boundary=
            // followed by the tick value. Any value ExecuteRequest returns is discarded.
            _serviceProxy.ExecuteRequest(sb.ToString(), string.Format(MultipartContentTypeFormat, boundaryTicks));
        }

        /// <summary>
        /// Builds exactly the same multipart body as SaveObject. The only difference is that it
        /// awaits the proxy's async request.
        /// </summary>
        protected async System.Threading.Tasks.Task SaveObjectAsync(int sessionId, int projectId, int batchId, FileServiceObjectType objectType, string streamName, int objectId, int objectVersion, string objectBody, int parentId = 0)
        {
            var sb = new System.Text.StringBuilder();
            long boundaryTicks = System.DateTime.Now.Ticks;
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "Action", "Save");
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "sessionId", sessionId);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "projectId", projectId);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "batchId", batchId);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "objectType", (int) objectType);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "streamName", EncodingTools.ConvertToBase64(streamName));
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "objectId", objectId);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "version", objectVersion);
            sb.AppendFormat(SaveRequestBodyFormat, boundaryTicks, "parentId", parentId);
            sb.AppendFormat(SaveRequestBlobFormat, boundaryTicks);
            sb.Append(objectBody);
            sb.AppendFormat(SaveRequestEndFormat, boundaryTicks);

            Logger.Debug($"SaveObjectAsync sessionId:{sessionId} projectId:{projectId} batchId:{batchId} " +
                    $"objectType:{objectType} streamName:{streamName} objectId:{objectId}" +
                    $" objectVersion:{objectVersion} parentId:{parentId}");
            await _serviceProxy.ExecuteRequestAsync(sb.ToString(), string.Format(MultipartContentTypeFormat, boundaryTicks)).ConfigureAwait(false);
        }
    }
}
namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// A settable bag for the values an outgoing request needs: the authentication choice, the
    /// target, the body, client certificate settings and details about the caller. Nothing here
    /// checks them.
    /// </summary>
    public class WelleLiaWebRequestParams
    {
        public string AuthTicket { get; set; }

        public bool UseWinAuth { get; set; }

        public string AppServer { get; set; }

        public string Url { get; set; }

        public string HttpMethod { get; set; }

        public string ContentType { get; set; }

        public string RequestParameters { get; set; }

        public bool UseClientCertificate { get; set; }

        public string ClientCertificateThumbprint { get; set; }

        /// <summary>
        /// Scheme, UserHostAddress, AdditionalHeaders and RequestIdentity have the same types as
        /// the matching members of DefaultHttpContextProvider, so values from a provider can be
        /// assigned straight across.
        /// </summary>
        public string Scheme { get; set; }

        public string UserHostAddress { get; set; }

        /// <summary>
        /// Same Dictionary type that DefaultHttpContextProvider.GetAdditionalHeaders returns, so
        /// that result can be stored here directly.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> AdditionalHeaders { get; set; }

        public System.Security.Principal.IIdentity RequestIdentity { get; set; }
    }
}
