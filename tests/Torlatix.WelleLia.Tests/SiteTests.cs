/*
 * Drives the running site over HTTP the way a browser or its scripts would, and checks pages, JSON
 * answers, redirects and served files against the seed data. The nested Browser wraps one
 * HttpClient that sends a login ticket cookie, never follows redirects and can mark requests as
 * AJAX. Its posts are form-encoded and carry the antiforgery token that Open scraped from the last
 * page it opened. Tests that post therefore call Open on a page first, which also yields the
 * session id that page was given. Each test builds and disposes its own Browser, so cookies and
 * tokens never pass from one test to another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// The jobs of the site as a browser and its scripts use them: HTTP to the site that the test command
/// starts on 127.0.0.1:8080, the site to the stand-in application server and its seed data
/// (users operator/senior/admin, projects Invoices/Contracts, batch 1001 with documents 1101/1102).
/// </summary>
[Collection(nameof(AppServerCollection))]
public class SiteTests
{
    /// <summary>
    /// Base address of every Browser and the URI its login cookie is added for; relative request
    /// URLs such as "/Verify" resolve against it.
    /// </summary>
    static readonly Uri Site = new Uri("http://127.0.0.1:8080/");

    /// <summary>A browser signed in as the login, or anonymous; redirects are not followed.</summary>
    internal sealed class Browser : IDisposable
    {
        readonly HttpClient _client;
        readonly bool _ajax;
        /// <summary>
        /// Antiforgery token from the last page given to Open; while it is null, posts send an
        /// empty token field.
        /// </summary>
        string _token;

        /// <summary>
        /// A null login adds no cookie and gives an anonymous browser; any other login, known or
        /// not, is sent as a ticket cookie. With ajax true every request carries X-Requested-With,
        /// which changes how the site reports a missing sign-in (see the login-station test).
        /// </summary>
        public Browser(string login = "operator", bool ajax = true)
        {
            var cookies = new CookieContainer();
            if (login != null)
                cookies.Add(Site, new Cookie("WelleLiaTmpPrn", "Ticket=" + login));
            // AllowAutoRedirect is off so tests can assert on 302 answers and their Location
            // headers instead of landing on the target page.
            _client = new HttpClient(new HttpClientHandler { CookieContainer = cookies, AllowAutoRedirect = false }) { BaseAddress = Site };
            _ajax = ajax;
        }

        /// <summary>
        /// Builds one request and returns the raw response without checking its status, so callers
        /// can assert on redirects and error codes. A GET ignores form; any other method sends the
        /// form fields URL-encoded, with the antiforgery token appended last.
        /// </summary>
        public async Task<HttpResponseMessage> Send(HttpMethod method, string url, params (string, string)[] form)
        {
            var request = new HttpRequestMessage(method, url);
            if (_ajax)
                request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            if (method != HttpMethod.Get)
                request.Content = new FormUrlEncodedContent(form.Select(f => new KeyValuePair<string, string>(f.Item1, f.Item2))
                    .Concat(new[] { new KeyValuePair<string, string>("__RequestVerificationToken", _token ?? "") }));
            return await _client.SendAsync(request);
        }

        /// <summary>
        /// GETs the URL and asserts that the status equals expected (OK by default). The failure
        /// message holds status, URL and body, so a failing assert shows what the site answered.
        /// Returns the body whatever its content type.
        /// </summary>
        public async Task<string> Text(string url, HttpStatusCode expected = HttpStatusCode.OK)
        {
            var response = await Send(HttpMethod.Get, url);
            var text = await response.Content.ReadAsStringAsync();
            Assert.True(expected == response.StatusCode, response.StatusCode + " " + url + ": " + text);
            return text;
        }

        /// <summary>
        /// A body that is not JSON makes JToken.Parse throw, so this is only for actions that
        /// answer JSON.
        /// </summary>
        public async Task<JToken> Json(string url) => JToken.Parse(await Text(url));

        /// <summary>
        /// Sends a POST; the other overload takes the method so a PUT can carry the same form and
        /// token.
        /// </summary>
        public async Task<JToken> Post(string url, params (string, string)[] form) => await Post(HttpMethod.Post, url, form);

        /// <summary>
        /// Unlike Text, this accepts any 2xx status. An empty body yields null instead of a parse
        /// error, which suits actions that answer with no content.
        /// </summary>
        public async Task<JToken> Post(HttpMethod method, string url, params (string, string)[] form)
        {
            var response = await Send(method, url, form);
            var text = await response.Content.ReadAsStringAsync();
            Assert.True(response.IsSuccessStatusCode, response.StatusCode + " " + url + ": " + text);
            return text.Length == 0 ? null : JToken.Parse(text);
        }

        /// <summary>Opens a page, keeping its antiforgery token for the posts; returns the session the page got.</summary>
        public async Task<int> Open(string page)
        {
            var html = await Text(page);
            // Takes the first hidden antiforgery input, with its attributes in name, type, value
            // order. With no match Groups[1].Value is empty, and later posts then send an empty
            // token.
            _token = Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
            // Reads the SessionId number that follows "FC.SessionInfo = " in the page; the lazy
            // .*? stops at the first SessionId after it. A page without that object leaves the
            // capture empty and int.Parse throws, so Open only suits pages that open a session.
            return int.Parse(Regex.Match(html, "FC.SessionInfo = .*?\"SessionId\":(\\d+)").Groups[1].Value);
        }

        public void Dispose() => _client.Dispose();
    }

    /// <summary>
    /// The first fetch asks for project 2, and the test then follows the Invoices link from that
    /// page. The href is HTML-encoded, so &amp;amp; is decoded before the link is requested. The
    /// page reached must list both projects with their ids and the Verifier role linking to the
    /// Verification queue list of project 1, role 11.
    /// </summary>
    [Fact]
    public async Task home_lists_the_users_projects_and_roles()
    {
        using (var browser = new Browser(ajax: false))
        {
            // The project link keeps the user signed in and opens the home page of that project.
            var link = Regex.Match(await browser.Text("/?projectId=2"), "<a href=\"([^\"]+)\">Invoices</a>").Groups[1].Value;
            var html = await browser.Text(System.Net.WebUtility.HtmlDecode(link));
            Assert.Contains("Olga Operator", html);
            Assert.Matches("data-project-id=\"1\"[^>]*>\\s*<a[^>]*>Invoices</a>", html);
            Assert.Matches("data-project-id=\"2\"[^>]*>\\s*<a[^>]*>Contracts</a>", html);
            Assert.Matches("data-role-id=\"11\"[^>]*>\\s*<a href=\"/QueueList\\?controller=Verification&amp;projectId=1&amp;roleId=11\">Verifier</a>", html);
        }
    }

    /// <summary>
    /// senior has one project and one role, so the home page answers 302 to that queue list instead
    /// of rendering. The browser does not follow the redirect, which leaves the Location header to
    /// check.
    /// </summary>
    [Fact]
    public async Task a_user_with_one_project_and_role_goes_straight_to_its_queues()
    {
        using (var browser = new Browser("senior", ajax: false))
        {
            var response = await browser.Send(HttpMethod.Get, "/");
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            Assert.Equal("/QueueList?controller=Verification&projectId=1&roleId=12", response.Headers.Location.OriginalString);
        }
    }

    /// <summary>
    /// The four rows cover no cookie and an unknown ticket, each as a page request and as an AJAX
    /// request. A page request must get 302 to /Login/. An AJAX request must get 403 with a JSON
    /// body whose result 302 and message path tell the script where to go.
    /// </summary>
    [Theory]
    [InlineData(null, false)]
    [InlineData(null, true)]
    [InlineData("nobody", false)]
    [InlineData("nobody", true)]
    public async Task Requests_without_a_known_user_are_sent_to_the_login_station(string login, bool ajax)
    {
        using (var browser = new Browser(login, ajax))
        {
            var response = await browser.Send(HttpMethod.Get, "/ProjectApi/GetProjects");
            if (ajax)
            {
                Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
                var body = JToken.Parse(await response.Content.ReadAsStringAsync());
                Assert.Equal(302, (int)body["result"]);
                Assert.Equal("/../Login/", (string)body["message"]);
            }
            else
            {
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.Equal("/Login/", response.Headers.Location.OriginalString);
            }
        }
    }

    /// <summary>
    /// Reads the response directly instead of through Text, because the session id comes from the
    /// SESSIONID header. That id must match the SessionId in both the FC object and the role's
    /// session info in the page. The nested senior browser checks that role 12's queue list shows
    /// the agreement text in the eulaText element.
    /// </summary>
    [Fact]
    public async Task queue_list_opens_a_session_for_the_project_and_role()
    {
        using (var browser = new Browser(ajax: false))
        {
            var response = await browser.Send(HttpMethod.Get, "/QueueList?projectId=1&roleId=11");
            var html = await response.Content.ReadAsStringAsync();
            var session = int.Parse(response.Headers.GetValues("SESSIONID").First());
            Assert.True(session > 0);
            Assert.Contains("FC = {\"AppPath\":\"/\",\"AppPathNoTennant\":\"/\",\"SessionId\":" + session, html);
            Assert.Contains("\"ProjectId\":1,", html);
            Assert.Contains("\"RoleId\":11,\"SessionId\":" + session, html);
            using (var senior = new Browser("senior", ajax: false))
                Assert.Contains("<pre id=\"eulaText\">Data processing agreement", await senior.Text("/QueueList?projectId=1&roleId=12"));
        }
    }

    [Fact]
    public async Task task_lists()
    {
        using (var browser = new Browser())
        {
            // Queues and task requests name stages by their Id (103: project 1's verification stage).
            Assert.Contains("<h1 id=\"queueName\">Verification</h1>", await browser.Text("/Tasks?projectId=1&roleId=11&stageId=103"));
            // The seed holds no postponed tasks and exactly one task on stage 103; Single fails if
            // there are zero tasks or more than one.
            Assert.Equal(0, (int)(await browser.Json("/Task/CountPostponed?projectId=1&roleId=11"))["Result"]);
            var task = (await browser.Json("/Task/GetTasksOnStages?projectId=1&roleId=11&stageIds=103"))["Result"].Single();
            Assert.Equal((1301, 1001, 103, "Verification"), ((int)task["Id"], (int)task["BatchId"], (int)task["StageId"], (string)task["QueueName"]));
        }
    }

    [Fact]
    public async Task batch_lists()
    {
        using (var browser = new Browser())
        {
            // Checks the page shell, then the paged batch API filtered by stage type 500; batch
            // 1001 must be among the first ten records and carry its seeded name.
            Assert.Contains("<div id=\"batches\">", await browser.Text("/Batches?projectId=1&roleId=11"));
            var batches = await browser.Json("/BatchApi/GetBatches?ProjectId=1&RoleId=11&FirstRecord=0&RecordsCount=10&StageTypes=500");
            Assert.Equal("Invoices 2024-06-03", (string)batches["Result"]["Items"].Single(b => (int)b["Id"] == 1001)["Name"]);
        }
    }

    [Fact]
    public async Task batch_details()
    {
        using (var browser = new Browser())
        {
            var html = await browser.Text("/Documents?projectId=1&roleId=11&batchId=1001");
            Assert.Contains("<h1 id=\"batchName\">Invoices 2024-06-03</h1>", html);
            Assert.Contains("id=\"batchEditor_template\"", html);
            var documents = (await browser.Json("/BatchApi/GetBatchDocuments?projectId=1&roleId=11&batchId=1001"))["Result"];
            // The documents must come back in the order 1101, 1102, and the first must carry pages
            // 1201 and 1202 in that order.
            Assert.Equal(new[] { 1101, 1102 }, documents.Select(d => (int)d["Id"]));
            Assert.Equal(new[] { 1201, 1202 }, documents[0]["Pages"].Select(p => (int)p["Id"]));
        }
    }

    [Fact]
    public async Task verification_page_holds_the_editor_modules()
    {
        using (var browser = new Browser(ajax: false))
        {
            var html = await browser.Text("/Verify");
            // Each editor template id must occur exactly once: Assert.Single fails both for a
            // missing template and for one included twice.
            foreach (var template in new[] { "batchEditor_template", "contextMenu_template", "documenteditor_main_template", "documenteditor_template" })
                Assert.Single(Regex.Matches(html, "id=\"" + template + "\""));
        }
    }

    [Fact]
    public async Task module_bundles_of_the_verification_page_are_served()
    {
        using (var browser = new Browser(ajax: false))
        {
            var html = await browser.Text("/Verify");
            // Collects every script src and link href that starts with "/" and drops plain .js
            // files, which leaves the bundle routes such as /BatchEditorNew.
            var urls = Regex.Matches(html, "<(?:script src|link href)=\"(/[^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).Where(url => !url.EndsWith(".js")).ToList();
            Assert.Contains("/BatchEditorNew", urls);
            Assert.Contains("/DocumentEditor/DocumentEditorCss", urls);
            foreach (var url in urls)
            {
                var response = await browser.Send(HttpMethod.Get, url);
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                // A URL ending in "Css" (case ignored) must be served with a CSS media type, and
                // every other bundle with a JavaScript one.
                Assert.Contains(url.EndsWith("Css", StringComparison.OrdinalIgnoreCase) ? "text/css" : "javascript", response.Content.Headers.ContentType.MediaType);
            }
            // A missing file under a module's Scripts path must give 404, not an empty bundle.
            Assert.Equal(HttpStatusCode.NotFound, (await browser.Send(HttpMethod.Get, "/BatchEditor/Scripts/missing.js")).StatusCode);
        }
    }

    [Fact]
    public async Task capture_main_page()
    {
        using (var browser = new Browser(ajax: false))
        {
            // The Main page of project 1, role 11 must carry the project's guid as a data
            // attribute and list the Invoices batch type with id 1.
            var html = await browser.Text("/Main/Index?projectId=1&roleId=11");
            Assert.Contains("data-project-guid=\"6F1C2B1E-4C1A-4D2E-9A61-0C6A7C1E1A01\"", html);
            Assert.Contains("<li data-batch-type-id=\"1\">Invoices</li>", html);
        }
    }

    [Fact]
    public async Task localization_and_script_environment()
    {
        using (var browser = new Browser())
        {
            // The localization JSON is read with a GET, so no token is needed.
            Assert.Equal("Batches", (string)(await browser.Json("/Content/GetLocalization"))["batches_aspx"]["batchesHeader"]);
            var script = await browser.Text("/Content/JsEnvironment");
            // JsEnvironment is a script, not JSON: it must start by assigning FC.Environment and
            // must include the task priority table.
            Assert.StartsWith("FC.Environment = {", script);
            Assert.Contains("FC.BusinessModels.TaskPriorities = {\"3\":\"Extra high\"", script);
            Assert.Equal("12.0.1 (stand-in)", (string)(await browser.Json("/Server/GetSettings"))["serverVersion"]);
            // Takes the URL of the first script tag on the Custom page and fetches it; the body
            // must begin with the Environment object holding the application's root path.
            var environment = Regex.Match(await browser.Text("/Custom/Index"), "<script src=\"([^\"]+)\"").Groups[1].Value;
            Assert.StartsWith("Environment = {\"absoluteAppPath\":\"/\"", await browser.Text(environment));
        }
    }

    [Fact]
    public async Task licence_agreement_is_accepted()
    {
        using (var browser = new Browser())
        {
            // Open must come first: it keeps the page's antiforgery token, which the AcceptEula
            // post carries.
            await browser.Open("/QueueList?projectId=1&roleId=11");
            Assert.True((bool)(await browser.Post("/Server/AcceptEula"))["Result"]);
        }
    }

    [Fact]
    public async Task session_lifecycle()
    {
        using (var browser = new Browser())
        {
            await browser.Open("/QueueList?projectId=1&roleId=11");
            // NewSession is sent as PUT through the method-taking Post overload. The id it returns
            // is then refreshed and closed, and each call must answer Result true.
            var session = (int)(await browser.Post(HttpMethod.Put, "/Server/NewSession", ("projectId", "1"), ("roleId", "11")))["Result"];
            Assert.True((bool)(await browser.Post("/Server/RefreshSession", ("sessionId", session.ToString()), ("userIsActive", "true")))["Result"]);
            Assert.True((bool)(await browser.Post("/Server/CloseSession", ("sessionId", session.ToString())))["Result"]);
            // Only the redirect of Logoff is checked; it is visible because redirects are not
            // followed.
            var logoff = await browser.Send(HttpMethod.Get, "/Server/Logoff");
            Assert.Equal("/Login/", logoff.Headers.Location.OriginalString);
        }
    }

    [Fact]
    public async Task user_info_and_preferences()
    {
        using (var browser = new Browser())
        {
            // Name and e-mail come from GETs, which need no token; Open comes before the settings
            // posts.
            Assert.Equal("Olga Operator", (string)(await browser.Json("/Server/CurrentUserName"))["Result"]);
            Assert.Equal("operator@example.test", (string)(await browser.Json("/Server/GetCurrentUserInfo"))["email"]);
            await browser.Open("/QueueList?projectId=1&roleId=11");
            // Setting true and then false, and reading back after each, shows the value really
            // changes instead of staying at a default. GetAutoGetTask answers a bare JSON boolean.
            foreach (var value in new[] { true, false })
            {
                await browser.Post("/UserSettings/SetAutoGetTask", ("projectId", "1"), ("value", value.ToString()));
                Assert.Equal(value, (bool)await browser.Json("/UserSettings/GetAutoGetTask?projectId=1"));
            }
        }
    }

    [Fact]
    public async Task health_check_and_error_page()
    {
        // Runs with a null login: the health check and the error page must answer without a
        // sign-in, and the health check body is a bare JSON string.
        using (var browser = new Browser(null))
        {
            Assert.Equal("Healthy", (string)await browser.Json("/Server/HealthCheck"));
            Assert.Contains("<div id=\"error\">", await browser.Text("/Server/HandleError"));
        }
    }

    [Theory]
    [InlineData("\\d+", "123", "true")]
    [InlineData("\\d+", "12a", "false")]
    [InlineData("\\d+", "", "true")]       // an empty value always matches
    [InlineData("", "1", null)]            // no expression: bad request
    [InlineData("[", "1", null)]           // an invalid expression: bad request
    public async Task regular_expression_check(string regexp, string value, string expected)
    {
        using (var browser = new Browser())
        {
            // Posts without Open, so the token field is empty. A null expected means a 400 answer
            // whose body is not checked. Otherwise the raw body must be the text true or false;
            // for example \d+ against 12a must answer false.
            var response = await browser.Send(HttpMethod.Post, "/Server/CheckRegexp", ("regexp", regexp), ("value", value));
            Assert.Equal(expected == null ? HttpStatusCode.BadRequest : HttpStatusCode.OK, response.StatusCode);
            if (expected != null)
                Assert.Equal(expected, await response.Content.ReadAsStringAsync());
        }
    }

    [Fact]
    public async Task projects_roles_queues()
    {
        using (var browser = new Browser())
        {
            // Projects must come back sorted by name, Contracts before Invoices, and project 1
            // must offer the operator only the Verifier role.
            Assert.Equal(new[] { "Contracts", "Invoices" }, (await browser.Json("/ProjectApi/GetProjects"))["Result"].Select(p => (string)p["Name"]));
            Assert.Equal("Verifier", (string)(await browser.Json("/Role/GetRoles?projectId=1"))["Result"].Single()["Name"]);
            var queues = (await browser.Json("/Queue/GetQueues?projectId=1&roleId=11"))["Result"];
            // The first queue of stage type 500 must count one formed task, matching the single
            // task that task_lists finds on stage 103.
            Assert.Equal(1, (int)queues.First(q => (int)q["StageType"] == 500)["FormedTaskCount"]);
        }
    }

    [Fact]
    public async Task next_task_is_refused_without_a_licence()
    {
        using (var browser = new Browser())
        {
            // Getting the next task must answer 402 Payment Required, the status the site uses to
            // refuse a task for lack of a licence.
            var response = await browser.Send(HttpMethod.Get, "/Task/GetTask?projectId=1&roleId=11&stageId=103");
            Assert.Equal(HttpStatusCode.PaymentRequired, response.StatusCode);
        }
    }

    [Fact]
    public async Task definitions_and_template_texts()
    {
        using (var browser = new Browser())
        {
            // Batch 1001 must have exactly one document definition, and the template's en-US texts
            // are keyed by field name under "template".
            Assert.Equal("Invoice", (string)(await browser.Json("/Definitions/GetDocumentDefinitions?projectId=1&batchId=1001"))["Result"].Single()["Name"]);
            var texts = await browser.Json("/Template/GetTemplateLocalization?projectId=1&templateId=1&templateVersion=1&langId=en-US");
            Assert.Equal("Invoice number", (string)texts["template"]["invoicenumber"]);
        }
    }

    [Fact]
    public async Task page_image_and_text()
    {
        using (var browser = new Browser())
        {
            var image = await (await browser.Send(HttpMethod.Get, "/DocumentPage/GetImage?projectId=1&batchId=1001&documentId=1101&pageId=1201&pageVersion=0&loadInColor=false")).Content.ReadAsByteArrayAsync();
            // Only file signatures are checked: the greyscale image must start with the PNG
            // signature, and the colour one below with the JPEG start-of-image marker FF D8.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, image.Take(4));
            var color = await (await browser.Send(HttpMethod.Get, "/DocumentPage/GetImage?projectId=1&batchId=1001&documentId=1101&pageId=1201&pageVersion=0&loadInColor=true")).Content.ReadAsByteArrayAsync();
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, color.Take(2));
            var text = await browser.Json("/DocumentPage/GetText?projectId=1&batchId=1001&documentId=1101&pageId=1201");
            // The first text value of page 1201 must be INVOICE.
            Assert.Equal("INVOICE", (string)text["Result"]["Text"][0]["Value"]);
        }
    }

    [Fact]
    public async Task database_lookup_cache()
    {
        using (var browser = new Browser())
        {
            await browser.Open("/QueueList?projectId=1&roleId=11");
            // A code built from the current ticks keeps rows added by earlier runs out of this
            // search.
            var code = "S" + DateTime.Now.Ticks;
            var cache = new[] { ("ProjectId", "1"), ("TemplateId", "1"), ("TemplateVersion", "1"), ("CacheName", "Suppliers"), ("MaxRows", "10") };
            // AddEntity gets the first four cache fields (not MaxRows) plus the column names and
            // the values in matching index order. Search gets all five fields and one search pair
            // on Code.
            await browser.Post("/DbCache/AddEntity", cache.Take(4).Concat(new[] { ("Columns[0]", "Code"), ("Columns[1]", "Name"), ("Columns[2]", "City"),
                ("Values[0]", code), ("Values[1]", "Zeta Print"), ("Values[2]", "Bonn") }).ToArray());
            var rows = await browser.Post("/DbCache/Search", cache.Concat(new[] { ("SearchPairs[0].FieldName", "Code"), ("SearchPairs[0].FieldValue", code) }).ToArray());
            // Exactly one row must come back. Each row is a list of fieldName/fieldValue pairs,
            // and its Name must be the one just added.
            Assert.Equal("Zeta Print", (string)rows.Single().Single(f => (string)f["fieldName"] == "Name")["fieldValue"]);
        }
    }

    [Fact]
    public async Task batch_priority_is_set()
    {
        using (var browser = new Browser("senior"))
        {
            // senior's session from Open goes into each SetPriority post.
            var session = await browser.Open("/QueueList?projectId=1&roleId=12");
            // Setting 1 and then 2, and reading the batch back after each, shows the change is
            // applied instead of matching a value the batch already held.
            foreach (var priority in new[] { 1, 2 })
            {
                await browser.Post("/BatchApi/SetPriority", ("sessionId", session.ToString()), ("projectId", "1"), ("roleId", "12"), ("batchIds", "1001"), ("priorityId", priority.ToString()));
                var batch = (await browser.Json("/BatchApi/GetBatchesById?ProjectId=1&RoleId=12&value=1001"))["Result"]["Items"].Single();
                Assert.Equal(priority, (int)batch["Priority"]);
            }
        }
    }

    [Fact]
    public async Task batch_results_download_as_a_zip()
    {
        using (var browser = new Browser("senior"))
        {
            // Sends a GET, so no token is sent. Only the zip media type and the PK signature at
            // the start of the body are checked.
            var response = await browser.Send(HttpMethod.Get, "/BatchApi/GetBatchResults?projectId=1&roleId=12&batchId=1001");
            Assert.Equal("application/zip", response.Content.Headers.ContentType.MediaType);
            var zip = await response.Content.ReadAsByteArrayAsync();
            Assert.Equal(new byte[] { (byte)'P', (byte)'K' }, zip.Take(2));
        }
    }
}
