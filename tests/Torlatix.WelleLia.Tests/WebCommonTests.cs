/*
 * Unit tests for the WebCommon routing, language and embedded-resource helpers, run in-process
 * without a web server. Fake request, response and context classes give routes and handlers just
 * the path, cookies and output streams they read. The static constructor sets the application root
 * paths and runs AppStart once before any test in the class. The embedded-resource test looks up
 * the module route that this AppStart registers in RouteTable.Routes.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using Torlatix.WelleLia.WebCommon;
using Torlatix.WelleLia.WebCommon.ServerTools;
using Xunit;
using NewLanguagesTools = Torlatix.WelleLia.WebCommonNew.ServerTools.LanguagesTools;

namespace Torlatix.WelleLia.Tests.RouteTarget
{
    // The controller the tenant route looks for in this assembly.
    public class HomeController : Controller
    {
        /// <summary>
        /// Returns null; the tests only match routes and never execute this action.
        /// </summary>
        public ActionResult Index() => null;
    }
}

namespace Torlatix.WelleLia.Tests
{
    public class WebCommonTests
    {
        static WebCommonTests()
        {
            // What the ASP.NET host sets in the site's domain: the application's virtual and
            // physical root, which requests built by the code resolve "~/" against.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            // Runs after the paths are set; the WebCommon route looked up in the embedded-resource
            // test comes from this call.
            Torlatix.WelleLia.WebCommon.AppStart.Start();
        }

        sealed class FakeRequest : HttpRequestBase
        {
            readonly string _path;
            readonly HttpCookieCollection _cookies = new HttpCookieCollection();
            public FakeRequest(string appRelativePath, string cookie = null)
            {
                _path = appRelativePath;
                if (cookie != null) _cookies.Add(new HttpCookie(NewLanguagesTools.LanguageCookieName, cookie));
            }
            public override string AppRelativeCurrentExecutionFilePath => _path;
            public override string PathInfo => string.Empty;
            public override string FilePath => _path.Substring(1);
            public override Uri Url => new Uri("http://127.0.0.1:8080" + _path.Substring(1));
            /// <summary>
            /// Returns a fresh empty collection on each read.
            /// </summary>
            public override NameValueCollection QueryString => new NameValueCollection();
            public override HttpCookieCollection Cookies => _cookies;
        }

        /// <summary>
        /// Captures what a handler writes: body bytes, content type and status. The status starts
        /// at 200, so a handler that never sets it reads as success.
        /// </summary>
        sealed class FakeResponse : HttpResponseBase
        {
            public readonly MemoryStream Body = new MemoryStream();
            public override Stream OutputStream => Body;
            public override string ContentType { get; set; }
            public override int StatusCode { get; set; } = 200;
        }

        sealed class FakeContext : HttpContextBase
        {
            readonly HttpRequestBase _request;
            readonly FakeResponse _response = new FakeResponse();
            public FakeContext(HttpRequestBase request) { _request = request; }
            public override HttpRequestBase Request => _request;
            public override HttpResponseBase Response => _response;
        }

        [Theory]
        [InlineData("~/Home/Index", "Home", "", false)]
        [InlineData("~/t1/Home/Index", "Home", "t1", false)]
        [InlineData("~/winauth/Home/Index", "Home", "", true)]
        [InlineData("~/winauth/t1/Home", "Home", "t1", true)]
        [InlineData("~/Missing/Index", null, null, false)]
        [InlineData("~/Home/NoSuchAction", null, null, false)]
        public void TenantRouteNew_matches_existing_controllers_under_tenant_and_winauth_prefixes(string url, string controller, string tennant, bool winAuth)
        {
            // The route searches this assembly's RouteTarget namespace, and action defaults to
            // Index.
            var route = new TenantRouteNew(typeof(RouteTarget.HomeController).Assembly.FullName, "Torlatix.WelleLia.Tests.RouteTarget",
                "{controller}/{action}", new RouteValueDictionary { { "action", "Index" } }, new MvcRouteHandler());

            var data = route.GetRouteData(new FakeContext(new FakeRequest(url)));

            // Per the rows, an optional tenant segment and a winauth prefix must be recognised
            // before the controller. For example ~/winauth/t1/Home must yield controller Home,
            // tenant t1 and winAuth true. An unknown controller or an action that HomeController
            // lacks must give no route data.
            if (controller == null)
            {
                Assert.Null(data);
                return;
            }
            Assert.Equal(controller, data.Values["controller"]);
            Assert.Equal(tennant, data.Values["tennant"]);
            Assert.Equal(winAuth, data.Values["winAuth"]);
        }

        [Theory]
        [InlineData("", false, "Home/List")]
        [InlineData("t1", false, "t1/Home/List")]
        [InlineData("t1", true, "winauth/t1/Home/List")]
        [InlineData(null, null, "Home/List")]
        public void TenantRouteSimple_keeps_tenant_and_winauth_of_the_request_in_generated_links(string tennant, bool? winAuth, string expected)
        {
            var route = new TenantRouteSimple("{controller}/{action}", new RouteValueDictionary { { "action", "Index" } }, new MvcRouteHandler());
            // The current request's route values carry tenant and winAuth, and a generated link
            // must keep them: t1 with winAuth gives winauth/t1/Home/List. With neither set, as in
            // the last row, the link is plain.
            var current = new RouteData(route, new MvcRouteHandler());
            if (tennant != null) current.Values["tennant"] = tennant;
            if (winAuth != null) current.Values["winAuth"] = winAuth.Value;

            var path = route.GetVirtualPath(new RequestContext(new FakeContext(new FakeRequest("~/")), current),
                new RouteValueDictionary { { "controller", "Home" }, { "action", "List" } });

            Assert.Equal(expected, path.VirtualPath);
        }

        [Theory]
        [InlineData("ru", false, "ru")]
        [InlineData("de-techwriter", true, "de-techwriter")]
        [InlineData("de-techwriter", false, "en-US")]
        [InlineData("xx", false, "en-US")]
        [InlineData(null, false, "en-US")]
        public void LanguagesTools_takes_the_cookie_language_when_offered_else_the_installation_language(string cookie, bool techWriterMode, string expected)
        {
            // Per the rows, a known cookie language wins, and the techwriter variant wins only in
            // techWriterMode. Anything else, including an unknown or absent cookie, gives en-US.
            var language = NewLanguagesTools.GetCurrentLanguage(new FakeContext(new FakeRequest("~/", cookie)), techWriterMode);

            Assert.Equal(expected, language.Id);
        }

        [Fact]
        public void LanguagesTools_sets_the_request_culture_without_the_techwriter_modifier()
        {
            // Both thread cultures are saved here and restored in finally, so the change does not
            // carry over to other tests on this thread.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            var uiCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Sets de-techwriter and expects the UI culture de, the name without the modifier.
                NewLanguagesTools.SetRequestLanguage(NewLanguagesTools.GetLanguageInfo("de-techwriter", true));

                Assert.Equal("de", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
            }
            finally
            {
                NewLanguagesTools.SetRequestLanguage(culture);
                System.Threading.Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Theory]
        [InlineData("WebCommon", "~/WebCommon/App_GlobalResources/Warnings.resources", 200, "application/octet-stream")]
        [InlineData("WebCommon", "~/WebCommon/Scripts/none.js", 404, null)]
        [InlineData("WebCommon", "~/Tests/Scripts/a.js", 0, null)]
        [InlineData("Tests", "~/Tests/Scripts/a.js", 200, "javascript")]
        [InlineData("Tests", "~/tests/scripts/B.JS", 200, "javascript")]
        public void Module_route_serves_the_embedded_files_of_its_module(string module, string url, int status, string contentType)
        {
            // WebCommon's route is the one its AppStart registered; "Tests" (this assembly) gets the
            // route every module's AppStart registers for itself.
            var route = module == "WebCommon"
                ? RouteTable.Routes.OfType<Route>().First(r => r.Constraints != null && Equals(r.Constraints["moduleName"], "WebCommon"))
                : new Route("{moduleName}/{*file}", new RouteValueDictionary(), new RouteValueDictionary { { "moduleName", module } }, new EmbeddedResourceRouteHandler());
            // Rows name the module whose route is used, the URL, the expected status (0 for no
            // route match) and the content type. The B.JS row shows the Tests route matching
            // regardless of case, and a missing file gives 404.
            var context = new FakeContext(new FakeRequest(url));

            var data = route.GetRouteData(context);
            if (status == 0)
            {
                Assert.Null(data);
                return;
            }
            ((EmbeddedResourceHttpHandler)data.RouteHandler.GetHttpHandler(new RequestContext(context, data))).ProcessRequest(context);

            var response = (FakeResponse)context.Response;
            Assert.Equal(status, response.StatusCode);
            if (status != 200) return;
            Assert.Contains(contentType, response.ContentType);
            var assembly = module == "WebCommon" ? typeof(EmbeddedResourceRouteHandler).Assembly : GetType().Assembly;
            // The expected resource is the assembly name plus the path after ~/Module/, with
            // slashes turned into dots and case ignored; ~/Tests/Scripts/a.js gives the assembly
            // name followed by .Scripts.a.js. The served bytes must equal that resource exactly.
            var name = assembly.GetManifestResourceNames().Single(n => n.Equals(assembly.GetName().Name + "." + url.Substring(module.Length + 3).Replace('/', '.'), StringComparison.OrdinalIgnoreCase));
            var expected = new MemoryStream();
            assembly.GetManifestResourceStream(name).CopyTo(expected);
            Assert.Equal(expected.ToArray(), response.Body.ToArray());
        }

        sealed class PhysicalFiles : VirtualPathProvider
        {
            /// <summary>
            /// The provider earlier in the chain reports only ~/Content/site.css as existing.
            /// </summary>
            public override bool FileExists(string virtualPath) => virtualPath == "~/Content/site.css";
        }

        [Theory]
        [InlineData("~/Tests/Scripts/a.js", true)]
        [InlineData("~/Tests/Scripts/c.js", false)]
        [InlineData("~/Content/site.css", true)]
        [InlineData("~/NoModule/Scripts/a.js", false)]
        public void Embedded_path_provider_finds_module_files_and_falls_back_to_the_previous_provider(string virtualPath, bool exists)
        {
            // An embedded module file is found, and a missing file in the same folder is not. A
            // path outside any module falls through to the earlier provider, and an unknown module
            // finds nothing.
            Assert.Equal(exists, new EmbeddedVirtualPathProvider(new PhysicalFiles()).FileExists(virtualPath));
        }

        [Fact]
        public void Embedded_path_provider_lists_a_module_folder_for_wildcard_bundles()
        {
            var provider = new EmbeddedVirtualPathProvider(new PhysicalFiles());

            // The Tests module's Scripts folder must list exactly a.js and b.js, and opening b.js
            // must give its embedded text.
            var files = provider.GetDirectory("~/Tests/Scripts/").Files.Cast<VirtualFile>().ToList();

            Assert.Equal(new[] { "a.js", "b.js" }, files.Select(f => f.Name).OrderBy(n => n));
            using (var reader = new StreamReader(files.Single(f => f.Name == "b.js").Open()))
                Assert.Equal("var b = 2;\n", reader.ReadToEnd());
        }
    }
}
