// Stand-in for the application server of the verification station, with its auth, DB-cache and
// file services, answering the calls that 005 makes (see ../../shared notes: appserver-surface.md).
// It is hosted like the site (fastcgi-mono-server4 behind nginx, see ../start.sh) and keeps its
// state in memory, seeded from Data/seed.xml at start.
using System;
using System.IO;
using System.Web;

namespace AppServer
{
    public class Global : HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            var root = HttpRuntime.AppDomainAppPath;
            var logDir = Environment.GetEnvironmentVariable("APPSERVER_LOG_DIR");
            if (!string.IsNullOrEmpty(logDir))
                Log.Path = Path.Combine(logDir, "appserver.log");
            try
            {
                lock (Store.Sync)
                    Store.Load(Path.Combine(root, "Data"));
            }
            catch (Exception ex)
            {
                Log.Write("Loading the seed failed: " + ex);
                throw;
            }
            Log.Write("Stand-in application server started, data from " + Path.Combine(root, "Data"));
        }
    }
}
