using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Caching;
using System.Web.Hosting;

namespace Torlatix.WelleLia.WebCommon
{
	/// <summary>
	/// Serves "~/{module}/{path}" from the embedded resources of the module assembly (the loaded
	/// assembly whose name is the module name or ends with ".{module}"); the resource name is the
	/// assembly name followed by the path with '/' replaced by '.'. Every other path goes to the
	/// provider given to the constructor.
	/// </summary>
	public class EmbeddedVirtualPathProvider : VirtualPathProvider
	{
		private readonly VirtualPathProvider previous;

		public EmbeddedVirtualPathProvider(VirtualPathProvider previous)
		{
			this.previous = previous;
		}

		public override bool FileExists(string virtualPath)
		{
			return EmbeddedResources.Find(virtualPath) != null || (previous != null && previous.FileExists(virtualPath));
		}

		public override VirtualFile GetFile(string virtualPath)
		{
			var resource = EmbeddedResources.Find(virtualPath);
			if (resource != null)
			{
				return new EmbeddedVirtualFile(virtualPath, resource);
			}
			return previous?.GetFile(virtualPath);
		}

		public override bool DirectoryExists(string virtualDir)
		{
			return EmbeddedResources.List(virtualDir).Any() || (previous != null && previous.DirectoryExists(virtualDir));
		}

		public override VirtualDirectory GetDirectory(string virtualDir)
		{
			var resources = EmbeddedResources.List(virtualDir).ToList();
			if (resources.Count > 0)
			{
				return new EmbeddedVirtualDirectory(virtualDir, resources);
			}
			return previous?.GetDirectory(virtualDir);
		}

		public override CacheDependency GetCacheDependency(string virtualPath, IEnumerable virtualPathDependencies, DateTime utcStart)
		{
			// Embedded files change only with their assembly, so they need no dependency.
			if (EmbeddedResources.Find(virtualPath) != null || previous == null)
			{
				return null;
			}
			return previous.GetCacheDependency(virtualPath, virtualPathDependencies, utcStart);
		}

		private sealed class EmbeddedVirtualFile : VirtualFile
		{
			private readonly EmbeddedResource resource;

			public EmbeddedVirtualFile(string virtualPath, EmbeddedResource resource) : base(virtualPath)
			{
				this.resource = resource;
			}

			public override Stream Open()
			{
				return resource.Open();
			}
		}

		private sealed class EmbeddedVirtualDirectory : VirtualDirectory
		{
			private readonly List<VirtualFile> files;

			public EmbeddedVirtualDirectory(string virtualDir, IEnumerable<EmbeddedResource> resources) : base(virtualDir)
			{
				var dir = VirtualPathUtility.AppendTrailingSlash(virtualDir);
				files = resources.Select(r => (VirtualFile)new EmbeddedVirtualFile(dir + r.FileName, r)).ToList();
			}

			public override IEnumerable Directories => new VirtualDirectory[0];

			public override IEnumerable Files => files;

			public override IEnumerable Children => files;
		}
	}

	/// <summary>
	/// One manifest resource of a module assembly.
	/// </summary>
	internal sealed class EmbeddedResource
	{
		public Assembly Assembly { get; set; }

		public string Name { get; set; }

		/// <summary>
		/// The part of the name after the directory that was looked up.
		/// </summary>
		public string FileName { get; set; }

		public Stream Open()
		{
			return Assembly.GetManifestResourceStream(Name);
		}
	}

	internal static class EmbeddedResources
	{
		// Module assemblies once found. A loaded assembly never leaves the domain and later loads
		// come after it, so a found assembly stays the answer; a miss is looked up again.
		private static readonly ConcurrentDictionary<string, Assembly> modules = new ConcurrentDictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

		public static Assembly FindAssembly(string moduleName)
		{
			if (string.IsNullOrEmpty(moduleName))
			{
				return null;
			}
			Assembly found;
			if (modules.TryGetValue(moduleName, out found))
			{
				return found;
			}
			found = AppDomain.CurrentDomain.GetAssemblies()
				.Where(a => !a.IsDynamic)
				.FirstOrDefault(a =>
				{
					var name = a.GetName().Name;
					return name.Equals(moduleName, StringComparison.OrdinalIgnoreCase)
						|| name.EndsWith("." + moduleName, StringComparison.OrdinalIgnoreCase);
				});
			if (found != null)
			{
				modules[moduleName] = found;
			}
			return found;
		}

		/// <summary>
		/// The resource of a file below a module, or null.
		/// </summary>
		public static EmbeddedResource Find(string moduleName, string file)
		{
			var assembly = FindAssembly(moduleName);
			if (assembly == null || string.IsNullOrEmpty(file))
			{
				return null;
			}
			var wanted = assembly.GetName().Name + "." + file.Trim('/').Replace('/', '.');
			var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.Equals(wanted, StringComparison.OrdinalIgnoreCase));
			return name == null ? null : new EmbeddedResource { Assembly = assembly, Name = name, FileName = file };
		}

		/// <summary>
		/// The resource of an app-relative or absolute virtual path "~/{module}/{file}", or null.
		/// </summary>
		public static EmbeddedResource Find(string virtualPath)
		{
			string moduleName, file;
			split(virtualPath, out moduleName, out file);
			return Find(moduleName, file);
		}

		/// <summary>
		/// The resources below a virtual directory "~/{module}/{dir}/".
		/// </summary>
		public static IEnumerable<EmbeddedResource> List(string virtualDir)
		{
			string moduleName, dir;
			split(virtualDir, out moduleName, out dir);
			var assembly = FindAssembly(moduleName);
			if (assembly == null)
			{
				return Enumerable.Empty<EmbeddedResource>();
			}
			var prefix = assembly.GetName().Name + "." + (dir ?? string.Empty).Trim('/').Replace('/', '.');
			if (!prefix.EndsWith("."))
			{
				prefix += ".";
			}
			return assembly.GetManifestResourceNames()
				.Where(n => n.Length > prefix.Length && n.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
				.Select(n => new EmbeddedResource { Assembly = assembly, Name = n, FileName = n.Substring(prefix.Length) });
		}

		private static void split(string virtualPath, out string moduleName, out string rest)
		{
			moduleName = rest = null;
			if (string.IsNullOrEmpty(virtualPath))
			{
				return;
			}
			var path = virtualPath.StartsWith("/") && HttpRuntime.AppDomainAppVirtualPath != null
				? VirtualPathUtility.ToAppRelative(virtualPath)
				: virtualPath;
			if (path.StartsWith("~/"))
			{
				path = path.Substring(1);
			}
			else if (!path.StartsWith("/"))
			{
				return;
			}
			var parts = path.TrimStart('/').Split(new[] { '/' }, 2);
			moduleName = parts[0];
			rest = parts.Length > 1 ? parts[1] : null;
		}
	}
}
