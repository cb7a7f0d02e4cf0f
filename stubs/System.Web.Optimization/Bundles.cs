// Stands in for System.Web.Optimization (package Microsoft.AspNet.Web.Optimization), which NuGet does not serve here.
// Only the members this project calls: BundleTable, BundleCollection, Bundle/ScriptBundle/StyleBundle, IItemTransform,
// Scripts.Render/Styles.Render. Bundles concatenate their files (no minification) and are served by a route that
// BundleCollection keeps first in RouteTable.Routes, so exact bundle URLs win over the modules' "{moduleName}/{*file}" routes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.Routing;

namespace System.Web.Optimization
{
    /// <summary>Changes the content of one included file before it joins the bundle.</summary>
    public interface IItemTransform
    {
        string Process(string includedVirtualPath, string input);
    }

    public static class BundleTable
    {
        private static readonly BundleCollection bundles = new BundleCollection();
        private static VirtualPathProvider virtualPathProvider;

        public static BundleCollection Bundles => bundles;

        /// <summary>Provider the bundles read their files through; falls back to the hosting environment's.</summary>
        public static VirtualPathProvider VirtualPathProvider
        {
            get => virtualPathProvider ?? HostingEnvironment.VirtualPathProvider;
            set => virtualPathProvider = value;
        }
    }

    public class Bundle
    {
        private readonly List<KeyValuePair<string, IItemTransform[]>> items = new List<KeyValuePair<string, IItemTransform[]>>();

        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; }

        internal virtual string ContentType => "text/plain";

        internal virtual string Separator => "\n";

        public virtual Bundle Include(params string[] virtualPaths)
        {
            foreach (var path in virtualPaths)
                items.Add(new KeyValuePair<string, IItemTransform[]>(path, new IItemTransform[0]));
            return this;
        }

        public virtual Bundle Include(string virtualPath, params IItemTransform[] transforms)
        {
            items.Add(new KeyValuePair<string, IItemTransform[]>(virtualPath, transforms ?? new IItemTransform[0]));
            return this;
        }

        /// <summary>Concatenates the existing files in include order; a "*" in the file name takes every match of its folder.</summary>
        public string BuildContent()
        {
            var provider = BundleTable.VirtualPathProvider;
            var content = new StringBuilder();
            foreach (var item in items)
            {
                foreach (var file in expand(provider, item.Key))
                {
                    string text;
                    using (var reader = new StreamReader(provider.GetFile(file).Open()))
                        text = reader.ReadToEnd();
                    foreach (var transform in item.Value)
                        text = transform.Process(file, text);
                    content.Append(text).Append(Separator);
                }
            }
            return content.ToString();
        }

        private static IEnumerable<string> expand(VirtualPathProvider provider, string virtualPath)
        {
            var slash = virtualPath.LastIndexOf('/');
            var name = virtualPath.Substring(slash + 1);
            if (!name.Contains("*"))
                return provider.FileExists(virtualPath) ? new[] { virtualPath } : new string[0];
            var directory = virtualPath.Substring(0, slash + 1);
            if (!provider.DirectoryExists(directory))
                return new string[0];
            var pattern = new Regex("^" + Regex.Escape(name).Replace(@"\*", ".*") + "$", RegexOptions.IgnoreCase);
            // Matches are sorted by name alone and every match is kept. The library does
            // otherwise: its default orderings put files such as reset, normalize or jquery first,
            // and its ignore list skips names such as "-vsdoc.js" files.
            return provider.GetDirectory(directory).Files.Cast<VirtualFile>()
                .Where(f => pattern.IsMatch(f.Name))
                .Select(f => directory + f.Name)
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath) { }

        internal override string ContentType => "application/javascript";

        internal override string Separator => ";\n";
    }

    public class StyleBundle : Bundle
    {
        public StyleBundle(string virtualPath) : base(virtualPath) { }

        internal override string ContentType => "text/css";
    }

    public class BundleCollection : IEnumerable<Bundle>
    {
        private readonly Dictionary<string, Bundle> bundles = new Dictionary<string, Bundle>(StringComparer.OrdinalIgnoreCase);
        private readonly BundleRoute route;

        public BundleCollection()
        {
            route = new BundleRoute(this);
        }

        /// <summary>Adds (or replaces) the bundle of that path and moves the bundle route to the front of the route table.</summary>
        public void Add(Bundle bundle)
        {
            lock (bundles)
                bundles[bundle.Path] = bundle;
            var routes = RouteTable.Routes;
            using (routes.GetWriteLock())
            {
                if (routes.Count > 0 && routes[0] == route)
                    return;
                routes.Remove(route);
                routes.Insert(0, route);
            }
        }

        public Bundle GetBundleFor(string bundleVirtualPath)
        {
            if (bundleVirtualPath == null)
                return null;
            lock (bundles)
                return bundles.TryGetValue(bundleVirtualPath, out var bundle) ? bundle : null;
        }

        public IEnumerator<Bundle> GetEnumerator()
        {
            lock (bundles)
                return bundles.Values.ToList().GetEnumerator();
        }

        Collections.IEnumerator Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Matches only the exact path of a registered bundle; builds no outgoing URLs.</summary>
    internal sealed class BundleRoute : RouteBase, IRouteHandler
    {
        private readonly BundleCollection bundles;

        public BundleRoute(BundleCollection bundles)
        {
            this.bundles = bundles;
        }

        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
            var request = httpContext.Request;
            var bundle = bundles.GetBundleFor(request.AppRelativeCurrentExecutionFilePath + request.PathInfo);
            if (bundle == null)
                return null;
            var data = new RouteData(this, this);
            data.DataTokens["bundle"] = bundle;
            return data;
        }

        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values) => null;

        public IHttpHandler GetHttpHandler(RequestContext requestContext) =>
            new BundleHandler((Bundle)requestContext.RouteData.DataTokens["bundle"]);
    }

    internal sealed class BundleHandler : IHttpHandler
    {
        private readonly Bundle bundle;

        public BundleHandler(Bundle bundle)
        {
            this.bundle = bundle;
        }

        public bool IsReusable => false;

        public void ProcessRequest(HttpContext context)
        {
            // No cache headers or ETag are set and no server-side cache is kept, so the bundle is
            // rebuilt from its files on every request. The library instead caches the built
            // response and marks it publicly cacheable for a year.
            context.Response.ContentType = bundle.ContentType;
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.Write(bundle.BuildContent());
        }
    }

    public static class Scripts
    {
        public static IHtmlString Render(params string[] paths) => TagRenderer.Render("<script src=\"{0}\"></script>", paths);
    }

    public static class Styles
    {
        public static IHtmlString Render(params string[] paths) => TagRenderer.Render("<link href=\"{0}\" rel=\"stylesheet\"/>", paths);
    }

    internal static class TagRenderer
    {
        /// <summary>One tag per path; a bundle path and a plain path both render their own URL, "~" resolved against the application path.</summary>
        public static IHtmlString Render(string format, string[] paths)
        {
            var html = new StringBuilder();
            foreach (var path in paths)
            {
                // The path goes out as written. The library's Render adds a "?v=" content hash,
                // and when optimizations are off it expands a bundle into one tag per file; this
                // stub does neither.
                var url = path.StartsWith("~", StringComparison.Ordinal) ? VirtualPathUtility.ToAbsolute(path) : path;
                html.AppendFormat(format, HttpUtility.HtmlAttributeEncode(url)).Append("\r\n");
            }
            return new HtmlString(html.ToString());
        }
    }
}
