using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using System.Web;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Xunit;

/// <summary>
/// The rules that 005's service wrappers add on top of the SOAP wire, called through its own client
/// (ApplicationServiceWrapperBase -> FcServiceProxy -> WelleliaServiceProxy) against the stand-in
/// application server on 127.0.0.1:8081, which refuses every licence ticket.
/// </summary>
[Collection(nameof(AppServerCollection))]
public class AppServerClientTests
{
    /// <summary>
    /// Passed to every wrapper, repository and licensing object below, so all their calls present
    /// the same station type.
    /// </summary>
    const StationType Station = StationType.WebVerification;

    /// <summary>
    /// A request for the site root, built by hand so the wrappers get an HTTP context with no real
    /// request; the empty file name and query leave only the URL.
    /// </summary>
    static readonly IHttpContextProvider Request = new DefaultHttpContextProvider(
        new HttpContext(new HttpRequest("", "http://127.0.0.1:8080/", ""), new HttpResponse(TextWriter.Null)));

    /// <summary>
    /// Gives a new wrapper bound to the caller's storage on each call; the tests dispose it through
    /// using.
    /// </summary>
    internal static ApplicationServiceWrapperBase Server(AuthInfoStorage storage) =>
        new ApplicationServiceWrapperBase(Request, storage, Settings.Create(), Station);

    [Theory]
    [InlineData("operator", false, "operator")] // the proxy's ticket replaces the stored one
    [InlineData("operator", true, "operator")]  // also when the call fails
    [InlineData("", false, "senior")]           // an empty ticket back leaves the stored one
    [InlineData("", true, "senior")]
    public void Ticket_is_copied_back_after_every_call(string proxyTicket, bool failing, string expected)
    {
        // The wrapper is created while storage holds proxyTicket, so its proxy starts with that
        // ticket.
        var storage = new AuthInfoStorage { AuthTicket = proxyTicket };
        using (var server = Server(storage))
        {
            // Overwritten after construction so the assertion can tell apart the proxy's ticket
            // and the stored one; for example, ("", true, "senior") expects the failed OpenBatch
            // to leave "senior" because the proxy's ticket is empty.
            storage.AuthTicket = "senior";
            // OpenBatch(0, 1001) is the call expected to throw, and IsSessionExists(0) the one
            // expected to return false; in both cases the ticket check follows.
            if (failing)
                Assert.ThrowsAny<Exception>(() => server.RunServiceMethod(s => s.OpenBatch(0, 1001)));
            else
                Assert.False(server.RunServiceMethod(s => s.IsSessionExists(0)));
            Assert.Equal(expected, storage.AuthTicket);
        }
    }

    [Fact]
    public async Task Refused_tickets_raise_LicenseException()
    {
        // Getting a new ticket through LicenseManager must set CannotGetTicket and store no
        // LicenseInfo, and renewing ticket 7 directly through LicensingWrapper must set
        // CannotUpdateTicket.
        var storage = new AuthInfoStorage { AuthTicket = "operator" };
        using (var server = Server(storage))
        {
            var licensing = new LicensingWrapper(server, Station);
            var manager = new LicenseManager(licensing, new SessionRepository(server, Station), storage);
            Assert.True((await Assert.ThrowsAsync<LicenseException>(() => manager.UpdateCurrentLicenseAsync(1, true))).CannotGetTicket);
            Assert.Null(storage.LicenseInfo);
            Assert.True((await Assert.ThrowsAsync<LicenseException>(() => licensing.UpdateLicenseAsync(1, 7))).CannotUpdateTicket);
        }
    }

    [Theory]
    [InlineData(0, false)]   // first refused renewal: offline from now on, the ticket kept
    [InlineData(30, false)]  // refused again: the outage keeps its start
    [InlineData(121, true)]  // offline past 120 minutes: licence dropped, session closed
    public async Task Refused_renewal_goes_offline_then_ends_the_session(int offlineMinutes, bool ends)
    {
        var storage = new AuthInfoStorage { AuthTicket = "operator" };
        using (var server = Server(storage))
        {
            var sessions = new SessionRepository(server, Station);
            var session = await sessions.OpenSessionAsync(0, 1, 3, 1);
            // DateTime.MinValue is the not-yet-offline case, so the first refusal must stamp a new
            // offline date at or after before; for 30 minutes the earlier date must survive
            // unchanged, and for 121 the call throws, clears LicenseInfo and ends the session.
            var offlineSince = offlineMinutes == 0 ? DateTime.MinValue : DateTime.Now.AddMinutes(-offlineMinutes);
            storage.LicenseInfo = new LicenseInfo { LicenceTicketId = 7, LastLicenseUpdate = DateTime.Now.AddMinutes(-11), LicenseOfflineDate = offlineSince };
            var manager = new LicenseManager(new LicensingWrapper(server, Station), sessions, storage);
            // Taken just before the call, so every timestamp the manager writes must be at or
            // after it.
            var before = DateTime.Now;
            if (ends)
            {
                await Assert.ThrowsAsync<InvalidOperationException>(() => manager.UpdateCurrentLicenseAsync(session, false));
                Assert.Null(storage.LicenseInfo);
            }
            else
            {
                await manager.UpdateCurrentLicenseAsync(session, false);
                Assert.Equal(7, storage.LicenseInfo.LicenceTicketId);
                Assert.True(storage.LicenseInfo.LastLicenseUpdate >= before);
                if (offlineMinutes == 0)
                    Assert.True(storage.LicenseInfo.LicenseOfflineDate >= before);
                else
                    Assert.Equal(offlineSince, storage.LicenseInfo.LicenseOfflineDate);
            }
            // The session must still exist exactly when the licence survived, and it is closed
            // either way at the end.
            Assert.Equal(!ends, await sessions.IsSessionExistAsync(session));
            await sessions.CloseSessionAsync(session);
        }
    }

    [Fact]
    public async Task Seeded_batch_and_task_arrive_as_service_models()
    {
        var storage = new AuthInfoStorage { AuthTicket = "operator" };
        using (var server = Server(storage))
        {
            // Null goes to every dependency these two reads get by without; the dates are compared
            // as raw long values, with no conversion.
            var batch = await new BatchRepository(server, null, null, null, Station).GetBatchAsync(1001);
            Assert.Equal((1001, "Invoices 2024-06-03", 1, 1, "Two invoices", 3), (batch.Id, batch.Name, batch.ProjectId, batch.BatchTypeId, batch.Description, batch.CreatorId));
            Assert.Equal((133618770000000000L, 133625160000000000L), (batch.CreationDate, batch.SLAExpirationDate));
            Assert.Equal(("Supplier", "Acme Paper"), (batch.Properties[0].Name, batch.Properties[0].Value));

            var task = await new TaskRepository(server, null, null, null, null, null, storage, Station, null, null).GetTaskPropertiesAsync(1301);
            Assert.Equal((1301, 1, 1, 1001, 133618776000000000L), (task.Id, task.ProjectId, task.BatchTypeId, task.BatchId, task.CreationTime));
            Assert.Equal((500, 4096), (task.StageType, task.Flags));
        }
    }

    /// <summary>The station's settings as Web.config gives them; only ApplicationServer is read here.</summary>
    sealed class Settings : RealProxy
    {
        Settings() : base(typeof(ICommonConfig)) { }

        public static ICommonConfig Create() => (ICommonConfig)new Settings().GetTransparentProxy();

        /// <summary>
        /// Answers each interface call: ApplicationServer's getter returns the fixture host,
        /// value-typed results get their default (false, 0) and every other result, void included,
        /// gets null.
        /// </summary>
        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var type = ((MethodInfo)call.MethodBase).ReturnType;
            var value = call.MethodName == "get_ApplicationServer" ? AppServerFixture.Host
                : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
        }
    }
}

/// <summary>Starts the stand-in application server unless it already answers, and stops it only if it started it.</summary>
public sealed class AppServerFixture : IDisposable
{
    public const string Host = "127.0.0.1:8081";
    /// <summary>
    /// Set only when this fixture started the server itself; Dispose checks it before stopping
    /// anything.
    /// </summary>
    readonly string _script;

    public AppServerFixture()
    {
        if (Answers())
            return;
        // Walks up from the test binaries' folder until a folder holds stubs/AppServer/start.sh,
        // and throws once it passes the root.
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (dir != null && !File.Exists(Path.Combine(dir.FullName, "stubs/AppServer/start.sh")))
            dir = dir.Parent;
        _script = Path.Combine(dir?.FullName ?? throw new InvalidOperationException("No stubs/AppServer above the tests."), "stubs/AppServer/start.sh");
        Run("");
    }

    static bool Answers()
    {
        // Any accepted TCP connect counts as answering; SocketException is the only failure
        // caught.
        try { using (new TcpClient("127.0.0.1", 8081)) return true; }
        catch (SocketException) { return false; }
    }

    void Run(string args)
    {
        // UseShellExecute false starts sh directly, so ExitCode is the script's own, and a nonzero
        // code throws with the command line.
        using (var p = Process.Start(new ProcessStartInfo("sh", _script + " " + args) { UseShellExecute = false }))
        {
            p.WaitForExit();
            if (p.ExitCode != 0)
                throw new InvalidOperationException(_script + " " + args + " failed: " + p.ExitCode);
        }
    }

    public void Dispose()
    {
        // Null when the server already answered at startup, so a server this fixture did not start
        // is left running.
        if (_script != null)
            Run("stop");
    }
}

/// <summary>
/// Ties AppServerFixture to the collection: every class marked with it shares one fixture instance,
/// and xUnit runs that collection's tests one at a time.
/// </summary>
[CollectionDefinition(nameof(AppServerCollection))]
public class AppServerCollection : ICollectionFixture<AppServerFixture> { }
