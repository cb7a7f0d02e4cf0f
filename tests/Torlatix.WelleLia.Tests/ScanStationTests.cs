/*
 * Tests the scan station's web part in two ways. ScanStationRulesTests runs area registration and
 * the two model binders in process. It builds each binding context from a query string or route
 * values, then reads the bound model and the model state errors back from that same context.
 * ScanStationTests goes through HTTP to the running site as a logged-in user and checks the
 * project list, batch pages, refused batch settings, scan plugin session info, and login and
 * logoff. Each helper opens its own browser and disposes it after one request.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;
using Newtonsoft.Json.Linq;
using Torlatix.WelleLia.ScanStation.Infrastructure.ModelBinders;
using Torlatix.WelleLia.ScanStation.Models.BatchModels;
using Torlatix.WelleLia.Verification.Areas.Scanning;
using Torlatix.WelleLia.Verification.BusinessModels;
using Xunit;

namespace Torlatix.WelleLia.Tests
{
    public class ScanStationRulesTests
    {
        /// <summary>
        /// The metadata is made for T with no container object, so the binder sees the model type.
        /// ModelState starts empty on this context, and the tests read the binder's errors from it
        /// afterwards.
        /// </summary>
        static ModelBindingContext Context<T>(IValueProvider values) => new ModelBindingContext
        {
            ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(T)),
            ValueProvider = values
        };

        /// <summary>
        /// Repeated keys stay as several values of one name, which is how
        /// "projectId=1&amp;projectId=2" reaches the binder. The invariant culture makes numbers
        /// read the same on any machine.
        /// </summary>
        static IValueProvider Query(string query) =>
            new NameValueCollectionValueProvider(HttpUtility.ParseQueryString(query), CultureInfo.InvariantCulture);

        // Only capture and scanning stations get the area's routes (and bundles); a bare URL opens Project/Index only on scanning.
        [Theory]
        [InlineData(StationType.WebScanning, "ScanningFull ScanningDefault Scanning", "Project/Index")]
        [InlineData(StationType.WebCapture, "ScanningFull ScanningDefault Scanning", "/")]
        [InlineData(StationType.WebVerification, "", null)]
        public void ScanningAreaRegistersRoutesPerStationType(StationType stationType, string routeNames, string defaults)
        {
            // A fresh collection holds only the routes this registration adds.
            var routes = new RouteCollection();
            // The station type goes in as the registration context's state, and the registration
            // chooses its routes from it.
            new ScanningAreaRegistration().RegisterArea(new AreaRegistrationContext("Scanning", routes, stationType));

            // The names are checked in a fixed order and the missing ones are skipped, so a
            // verification station yields an empty string.
            Assert.Equal(routeNames, string.Join(" ", new[] { "ScanningFull", "ScanningDefault", "Scanning" }.Where(name => routes[name] != null)));
            var bare = (Route)routes["Scanning"];
            // Both defaults concatenate even when null. A route without controller and action
            // defaults gives null + "/" + null, which is "/", and that is the capture case.
            Assert.Equal(defaults, bare == null ? null : bare.Defaults?["controller"] + "/" + bare.Defaults?["action"]);
            // On a verification station the collection is empty, so this passes with no routes to
            // check.
            Assert.All(routes.Cast<Route>(), route => Assert.Equal("Scanning", route.DataTokens["area"]));
            // BundleTable.Bundles is static, so the bundle is checked only for the station types
            // that register routes.
            if (routeNames.Length > 0)
                Assert.NotNull(BundleTable.Bundles.GetBundleFor("~/bundles/batchesjs"));
        }

        // Manage/OpenOrCreate, Create, Open, GetRescan: one numeric projectId is required, regParams are "key:value".
        [Theory]
        [InlineData("projectId=5&batchTypeName=Invoices&batchName=B1&regParam=a:1&regParam=a:2", 5, "", "a=2")]
        [InlineData("batchTypeName=Invoices", -1, "projectId", "")]
        [InlineData("projectId=x", 0, "projectId", "")]
        [InlineData("projectId=1&projectId=2", -1, "projectId", "")]
        [InlineData("projectId=5&regParam=a&regParam=b:c:d&regParam=:v&regParam=k:v", 5, "RegParams", "k=v")]
        public void UserBatchSettingsBinderRequiresOneProjectIdAndKeyValueRegParams(string query, int projectId, string errorKey, string regParams)
        {
            // The context is kept because its ModelState holds the binder's errors.
            var context = Context<UserBatchSettings>(Query(query));
            var model = (UserBatchSettings)new UserBatchSettingsModelBinder().BindModel(new ControllerContext(), context);

            // The data expects -1 when projectId is absent or given twice, and 0 when it is not a
            // number.
            Assert.Equal(projectId, model.ProjectId);
            // These are the keys of the entries that carry errors, joined with commas. For
            // example, the malformed regParam case reports only "RegParams".
            Assert.Equal(errorKey, string.Join(",", context.ModelState.Where(s => s.Value.Errors.Count > 0).Select(s => s.Key)));
            // With "a:1" then "a:2", the later value replaces the earlier, giving "a=2". The items
            // "a", "b:c:d" and ":v" are dropped, which leaves "k=v".
            Assert.Equal(regParams, string.Join(";", model.RegParams.Select(p => p.Key + "=" + p.Value)));
            // The exact message is checked only for the projectId cases.
            if (errorKey == "projectId")
                Assert.Equal("Parameter projectId is missing.", context.ModelState["projectId"].Errors.Single().ErrorMessage);
        }

        // Batch/Index: batchId and projectGuid come from the route or the query; without them there is no model.
        [Theory]
        [InlineData("batchId=7&projectGuid=ABC&openMode=edit", "7|ABC|Edit")]
        [InlineData("batchId=7&projectGuid=ABC&openMode=scan", "7|ABC|NoMode")]
        [InlineData("batchId=7&projectGuid=ABC", "7|ABC|NoMode")]
        [InlineData("projectGuid=ABC", null)]
        [InlineData("batchId=seven&projectGuid=ABC", null)]
        [InlineData("batchId=7", null)]
        public void BatchRepresentationBinderNeedsNumericBatchIdAndProjectGuid(string query, string expected)
        {
            // The binder returns null when batchId is missing or not numeric, or when projectGuid
            // is missing.
            var model = (BatchRepresentationModel)new BatchRepresentationModelBinder()
                .BindModel(new ControllerContext(), Context<BatchRepresentationModel>(Query(query)));

            // openMode "edit" becomes Edit. "scan" or no openMode becomes NoMode.
            Assert.Equal(expected, model == null ? null : $"{model.BatchId}|{model.ProjectGuid}|{model.OpenMode}");
        }

        [Fact]
        public void BatchRepresentationBinderReadsRouteValues()
        {
            // Route values arrive as strings through a dictionary provider, so the binder reads
            // them as it reads the query.
            var route = new RouteValueDictionary { ["batchId"] = "12", ["projectGuid"] = "ABC" };
            var model = (BatchRepresentationModel)new BatchRepresentationModelBinder()
                .BindModel(new ControllerContext(), Context<BatchRepresentationModel>(new DictionaryValueProvider<object>(route, CultureInfo.InvariantCulture)));

            Assert.Equal("12|ABC|NoMode", $"{model.BatchId}|{model.ProjectGuid}|{model.OpenMode}");
        }
    }

    /// <summary>
    /// The scan station's jobs through HTTP to the site the test command starts (127.0.0.1:8080), the site to the
    /// stand-in's seed: admin is administrator of Invoices (1) and Contracts (2), senior a senior verifier of Invoices.
    /// The site is a web verification station, so the scan station's controllers answer on its common route.
    /// </summary>
    [Collection(nameof(AppServerCollection))]
    public class ScanStationTests
    {
        /// <summary>
        /// This is the Invoices project's guid in lower case. Some requests send it upper-cased,
        /// and the pages echo it in upper case.
        /// </summary>
        const string Invoices = "6f1c2b1e-4c1a-4d2e-9a61-0c6a7c1e1a01";

        /// <summary>
        /// The content is buffered before the browser is disposed, so the caller can still read the
        /// response. The raw response is returned, so a redirect's status and Location can be seen.
        /// </summary>
        static async Task<HttpResponseMessage> Get(string login, string url)
        {
            using (var browser = new SiteTests.Browser(login, ajax: false))
            {
                var response = await browser.Send(HttpMethod.Get, url);
                await response.Content.LoadIntoBufferAsync();
                return response;
            }
        }

        /// <summary>
        /// Returns the response body as text from a fresh browser.
        /// </summary>
        static async Task<string> Text(string login, string url)
        {
            using (var browser = new SiteTests.Browser(login, ajax: false))
                return await browser.Text(url);
        }

        [Fact]
        public async Task project_list_links_each_project_of_the_web_launch_role()
        {
            // The guid is sent upper-cased and still selects Invoices, as the Selected flags below
            // show.
            var projects = JArray.Parse(await Text("admin", "/Project/GetAllProjects?projectGuid=" + Invoices.ToUpperInvariant()));

            Assert.Equal(new[] { "Invoices", "Contracts" }, projects.Select(p => (string)p["Text"]));
            Assert.Equal(Invoices, (string)projects[0]["Attribute"]);
            Assert.Equal(new[] { true, false }, projects.Select(p => (bool)p["Selected"]));
            // The second project's link ends in projectId=2, with or without "/Index".
            Assert.Matches("/Main(/Index)?\\?projectId=2$", (string)projects[1]["Value"]);
            // A verifier holds no web-launch role.
            Assert.Empty(JArray.Parse(await Text("operator", "/Project/GetAllProjects")));
        }

        [Fact]
        public async Task batches_page_of_a_project_and_who_may_edit_its_settings()
        {
            // The page echoes the project guid in upper case.
            var html = await Text("senior", "/Batches/Index?projectGuid=" + Invoices.ToUpperInvariant());
            Assert.Contains("<p id=\"projectGuid\">" + Invoices.ToUpperInvariant() + "</p>", html);
            // senior has not accepted the agreement, so its text is shown, starting with a
            // non-space character.
            Assert.Matches("<pre id=\"eulaText\">\\S", html);
            // admin has accepted the agreement.
            Assert.Contains("<pre id=\"eulaText\"></pre>", await Text("admin", "/Batches/Index?projectGuid=" + Invoices));

            // A verification station keeps no administrator role, so nobody edits the settings here.
            Assert.Equal("false", await Text("admin", "/Batches/CheckUserCanEditSettings?projectGuid=" + Invoices));
            // Nor in a project that the user has not got.
            Assert.Equal("false", await Text("admin", "/Batches/CheckUserCanEditSettings?projectGuid=" + Guid.Empty));
        }

        [Fact]
        public async Task open_or_create_a_batch_of_a_project()
        {
            var guid = Invoices.ToUpperInvariant();
            // Each regParam "key:value" is rendered as a list item keyed by its key.
            var html = await Text("admin", "/Manage/OpenOrCreate?projectId=1&batchTypeName=Invoices&batchName=B7&regParam=Supplier:ACME");
            Assert.Contains("<p id=\"projectGuid\">" + guid + "</p>", html);
            Assert.Contains("<p id=\"batchTypeName\">Invoices</p>", html);
            Assert.Contains("<li data-key=\"Supplier\">ACME</li>", html);
            // Open is called without batchTypeName, so that paragraph is empty.
            Assert.Contains("<p id=\"batchTypeName\"></p>", await Text("admin", "/Manage/Open?projectId=1&batchName=B7"));
            Assert.Contains("<p id=\"batchName\">B7</p>", await Text("admin", "/Manage/GetRescan?projectId=1&batchName=B7"));

            html = await Text("admin", "/Batch/Index?batchId=1001&projectGuid=" + guid + "&openMode=edit");
            Assert.Contains("<p id=\"batchId\">1001</p>", html);
            Assert.Contains("<p id=\"openMode\">Edit</p>", html);
            // Batch/Index is given no projectId, so the page shows -1.
            Assert.Contains("<p id=\"projectId\">-1</p>", html);
        }

        [Theory]
        [InlineData("admin", "/Manage/Create?projectId=1", "Parameter batchTypeName is missing.")]
        [InlineData("admin", "/Manage/OpenOrCreate?projectId=x&batchTypeName=Invoices&regParam=Supplier", "Parameter projectId is missing.\nWrong value")]
        [InlineData("senior", "/Manage/Open?projectId=1", "Invalid project ID &quot;1&quot;!")]
        public async Task batch_settings_refused_show_the_error_page(string login, string url, string message)
        {
            var html = await Text(login, url);
            // The page joins several messages with Environment.NewLine. The second case shows the
            // missing projectId and the malformed regParam "Supplier" together.
            Assert.Contains("<p id=\"errorMessage\">" + message.Replace("\n", Environment.NewLine) + "</p>", html);
        }

        [Fact]
        public async Task scan_plugin_session_info_and_close()
        {
            // The answer is JSON, not an HTML page.
            var info = JToken.Parse(await Text("admin", "/ScanPlugin/StartPluginSessionInfo?projectGuid=" + Invoices));
            Assert.Equal("1.0.0.0", (string)info["pluginVersion"]);
            Assert.False((bool)info["useProxy"]);
            // temporarySessionInfo is a string of fields separated by "&", each field URL-encoded.
            var fields = ((string)info["temporarySessionInfo"]).Split('&').Select(HttpUtility.UrlDecode).ToArray();
            Assert.Equal(new[] { "http://127.0.0.1:8081\\|/12", "", "Ticket=admin", Invoices.ToUpperInvariant(), "13", "12", "0", "true", "" }, fields);

            // Without a projectGuid, the answer is JSON naming a 303 status and a URL ending in
            // "/Project", not an HTTP redirect.
            var redirect = JToken.Parse(await Text("admin", "/ScanPlugin/StartPluginSessionInfo"));
            Assert.Equal(303, (int)redirect["status"]);
            Assert.EndsWith("/Project", (string)redirect["url"]);

            // Closing a session answers with an empty body.
            Assert.Equal("", await Text("admin", "/ScanPlugin/CloseSession?sessId=1"));
        }

        [Fact]
        public async Task Scan_station_login_names_the_user_and_logs_off()
        {
            // The name comes back as a JSON string, quotes included.
            Assert.Equal("\"Anna Admin\"", await Text("admin", "/Login/CurrentUserName"));

            // Get hands back the raw response, so the 302 itself is checked rather than the page
            // it points to.
            var logoff = await Get("admin", "/Login/Logoff");
            Assert.Equal(HttpStatusCode.Found, logoff.StatusCode);
            Assert.EndsWith("/Login/", logoff.Headers.Location.OriginalString);
        }
    }
}
