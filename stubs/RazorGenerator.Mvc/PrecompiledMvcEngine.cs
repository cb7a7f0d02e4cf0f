// Stands in for RazorGenerator.Mvc (package RazorGenerator.Mvc, PrecompiledMvcEngine), which NuGet does not serve here.
// Only the members this project calls: PrecompiledMvcEngine(Assembly), UsePhysicalViewsIfNewer, and the engine as an
// IVirtualPathFactory. It finds the assembly's precompiled pages by their PageVirtualPathAttribute and renders them as views.
// Master-name overrides (View(name, masterName)) are not used by the callers and are not applied.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.WebPages;

namespace RazorGenerator.Mvc
{
    public class PrecompiledMvcEngine : VirtualPathProviderViewEngine, IVirtualPathFactory
    {
        private readonly IDictionary<string, Type> mappings;
        private readonly Lazy<DateTime> assemblyLastWriteTime;

        public PrecompiledMvcEngine(Assembly assembly)
        {
            mappings = assembly.GetTypes()
                .Where(type => typeof(WebPageRenderingBase).IsAssignableFrom(type) && !type.IsAbstract)
                .Select(type => new { type, attribute = type.GetCustomAttributes(typeof(PageVirtualPathAttribute), false).OfType<PageVirtualPathAttribute>().FirstOrDefault() })
                .Where(x => x.attribute != null)
                .ToDictionary(x => x.attribute.VirtualPath, x => x.type, StringComparer.OrdinalIgnoreCase);
            assemblyLastWriteTime = new Lazy<DateTime>(() =>
                string.IsNullOrEmpty(assembly.Location) ? DateTime.MaxValue : File.GetLastWriteTimeUtc(assembly.Location));

            AreaViewLocationFormats = AreaMasterLocationFormats = AreaPartialViewLocationFormats =
                new[] { "~/Areas/{2}/Views/{1}/{0}.cshtml", "~/Areas/{2}/Views/Shared/{0}.cshtml" };
            ViewLocationFormats = MasterLocationFormats = PartialViewLocationFormats =
                new[] { "~/Views/{1}/{0}.cshtml", "~/Views/Shared/{0}.cshtml" };
            FileExtensions = new[] { "cshtml" };
            // The location cache keys entries by engine type, so several engines of this type (one per module) would read each other's hits.
            ViewLocationCache = DefaultViewLocationCache.Null;
        }

        /// <summary>When set, a physical view file newer than the assembly is left to the other engines.</summary>
        public bool UsePhysicalViewsIfNewer { get; set; }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            if (UsePhysicalViewsIfNewer && isPhysicalFileNewer(virtualPath))
                return false;
            return Exists(virtualPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath) =>
            new PrecompiledMvcView(partialPath, mappings[normalize(partialPath)], false, FileExtensions);

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath) =>
            new PrecompiledMvcView(viewPath, mappings[normalize(viewPath)], true, FileExtensions);

        public bool Exists(string virtualPath) => mappings.ContainsKey(normalize(virtualPath));

        public object CreateInstance(string virtualPath) =>
            mappings.TryGetValue(normalize(virtualPath), out var type) ? Activator.CreateInstance(type) : null;

        private static string normalize(string virtualPath) =>
            virtualPath.StartsWith("/", StringComparison.Ordinal) ? VirtualPathUtility.ToAppRelative(virtualPath) : virtualPath;

        private bool isPhysicalFileNewer(string virtualPath)
        {
            var physicalPath = HostingEnvironment.MapPath(normalize(virtualPath));
            return physicalPath != null && File.Exists(physicalPath) && File.GetLastWriteTimeUtc(physicalPath) > assemblyLastWriteTime.Value;
        }
    }

    /// <summary>A view rendered from a precompiled WebViewPage type, with its _ViewStart pages when it is not a partial.</summary>
    public class PrecompiledMvcView : IView
    {
        private readonly Type type;
        private readonly bool runViewStartPages;
        private readonly IEnumerable<string> viewStartFileExtensions;

        public PrecompiledMvcView(string virtualPath, Type type, bool runViewStartPages, IEnumerable<string> viewStartFileExtensions)
        {
            VirtualPath = virtualPath;
            this.type = type;
            this.runViewStartPages = runViewStartPages;
            this.viewStartFileExtensions = viewStartFileExtensions;
        }

        public string VirtualPath { get; }

        public void Render(ViewContext viewContext, TextWriter writer)
        {
            var page = (DependencyResolver.Current.GetService(type) ?? Activator.CreateInstance(type)) as WebViewPage;
            if (page == null)
                throw new InvalidOperationException($"The precompiled page at '{VirtualPath}' is not a view page.");
            page.VirtualPath = VirtualPath;
            page.ViewContext = viewContext;
            page.ViewData = viewContext.ViewData;
            page.InitHelpers();

            WebPageRenderingBase startPage = null;
            if (runViewStartPages)
                startPage = StartPage.GetStartPage(page, "_ViewStart", viewStartFileExtensions);
            page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, startPage);
        }
    }
}
