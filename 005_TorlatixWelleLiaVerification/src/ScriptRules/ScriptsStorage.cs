/*
 * Caches one separate AppDomain per script rule, keyed by project, template, template version and
 * rule id, with a ScriptsLoader created inside that domain from the rule's compiled assemblies.
 * GetDomain first takes a semaphore specific to the key. Concurrent callers for the same rule
 * therefore wait and then reuse the domain built by the first caller, while callers for other keys
 * run in parallel. On a cache miss, the main DLL, the reference DLLs and the global rules module
 * are read through the file service and passed to the new loader. The LruCache bounds how many
 * domains are kept, and Dispose releases the semaphores and the cache.
 */
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.Document.Assembly;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using AssemblyReferenceType = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.AssemblyReferenceType;

namespace Torlatix.WelleLia.Verification.ScriptRules
{
	public class ScriptsStorage : IDisposable
	{
		public ScriptsStorage(AppDomainCreationContextFactory appDomainCreationContextFactory, ICommonConfig config)
		{
			_appDomainCreationContextFactory = appDomainCreationContextFactory;
			// The number of domains kept at once comes from configuration.
			_scriptDomains = new LruCache<ScriptUniqueId, ScriptDomain>(config.ScriptAppDomainCacheLimit);
		}

		public async Task<ScriptDomain> GetDomain(DomainCreationOptions domainCreationOptions, IFileServiceWrapper fileService,
			IHttpContextProvider httpContextProvider)
		{
			ScriptUniqueId scriptId = new ScriptUniqueId
			{
				ProjectId = domainCreationOptions.ProjectId,
				RuleId = domainCreationOptions.RuleId,
				TemplateId = domainCreationOptions.Document.TemplateId,
				TemplateVersionId = domainCreationOptions.Document.TemplateVersion
			};
			SemaphoreSlim ruleSemaphore = await GetRuleSemaphore(scriptId);
			await ruleSemaphore.WaitAsync();
			try
			{
				// This check runs inside the key's semaphore, so a caller that waited finds the
				// domain that the previous holder added.
				if (_scriptDomains.ContainsKey(scriptId))
				{
					return _scriptDomains[scriptId];
				}
				// The creation context wraps only domain creation and insertion into the cache,
				// and a cache hit never opens it.
				using (_appDomainCreationContextFactory.GetAppDomainCreationContext(httpContextProvider))
				{
					ScriptDomain scriptDomain = await CreateDomain(scriptId, domainCreationOptions, fileService);
					_scriptDomains.Add(scriptId, scriptDomain);
					return scriptDomain;
				}
			}
			finally
			{
				// Releasing in finally means a failed load or creation does not block later
				// callers for the same key.
				ruleSemaphore.Release();
			}
		}

		public void Dispose()
		{
			_semaphore.Dispose();
			foreach (SemaphoreSlim semaphore in _scriptSemaphores.Values)
			{
				semaphore.Dispose();
			}
			_scriptDomains.Dispose();
		}


		/// <summary>
		/// The shared _semaphore makes the check-then-add atomic, so equal keys always get the same
		/// SemaphoreSlim. No path in this class removes entries before Dispose.
		/// </summary>
		private async Task<SemaphoreSlim> GetRuleSemaphore(ScriptUniqueId scriptId)
		{
			await _semaphore.WaitAsync();
			try
			{
				if (!_scriptSemaphores.ContainsKey(scriptId))
				{
					_scriptSemaphores.TryAdd(scriptId, new SemaphoreSlim(1, 1));
				}
				return _scriptSemaphores[scriptId];
			}
			finally
			{
				_semaphore.Release();
			}
		}

		/// <summary>
		/// Names the domain after the key, for example "ScriptRuleDomain_1/2/3/4", and gives it the
		/// current domain's evidence and setup.
		/// </summary>
		private async Task<ScriptDomain> CreateDomain(ScriptUniqueId scriptId, DomainCreationOptions domainCreationOptions,
			IFileServiceWrapper fileService)
		{
			LoadedAssemblies loadedAssemblies = await LoadAssemblies(domainCreationOptions, fileService);
			AppDomain appDomain = AppDomain.CreateDomain($"ScriptRuleDomain_{scriptId}", AppDomain.CurrentDomain.Evidence,
				AppDomain.CurrentDomain.SetupInformation);
			try
			{
				// The loader is constructed inside the new domain with the main and other assembly
				// bytes. Both arguments are null when LoadAssemblies found nothing.
				ScriptsLoader scriptsLoader = (ScriptsLoader)appDomain.CreateInstanceAndUnwrap(
					Assembly.GetExecutingAssembly().FullName, typeof(ScriptsLoader).FullName, false, BindingFlags.Default, null,
					new object[] { loadedAssemblies?.MainAssembly, loadedAssemblies?.OtherAssemblies }, null, null);
				scriptsLoader.Init();
				return new ScriptDomain
				{
					Domain = appDomain,
					Loader = scriptsLoader
				};
			}
			catch (Exception)
			{
				// Unloading before rethrowing keeps a half-built domain from outliving a failed
				// constructor or Init call.
				AppDomain.Unload(appDomain);
				throw;
			}
		}

		/// <summary>
		/// Returns null when the rule is missing, the document has no AssemblyInfo, or no script
		/// rule entry matches. The match key is FieldIdTemplatePath, a backslash, then OriginalId,
		/// compared case-insensitively, so path "A" with id 7 gives "A\7".
		/// </summary>
		private async Task<LoadedAssemblies> LoadAssemblies(DomainCreationOptions domainCreationOptions,
			IFileServiceWrapper fileService)
		{
			var containingRule = domainCreationOptions.Document.Rules?[domainCreationOptions.RuleId];
			if (containingRule == null || domainCreationOptions.Document.AssemblyInfo == null)
			{
				return null;
			}

			string assemblyIdentifier = $"{containingRule.FieldIdTemplatePath}\\{containingRule.OriginalId}";
			var assembly = domainCreationOptions.Document.AssemblyInfo.ScriptRules.FirstOrDefault(x => x.RuleDefRef.Equals(assemblyIdentifier, StringComparison.InvariantCultureIgnoreCase));
			if (assembly == null)
			{
				return null;
			}
			byte[] mainDll = await fileService.LoadTemplateVersionedFileAsync(domainCreationOptions.SessionId, domainCreationOptions.ProjectId,
				domainCreationOptions.Document.TemplateId, domainCreationOptions.Document.TemplateVersion, assembly.Filename);
			var otherDlls = new List<byte[]>();
			if (domainCreationOptions.Document.AssemblyInfo.References != null)
			{
				// Template-attached files and project-shared files are both fetched by
				// OriginalName plus ".dll". The lazy queries start at WhenAll and run
				// concurrently, and the results come back with attached files first, then shared
				// ones.
				var attachedReferencesDlls = domainCreationOptions.Document.AssemblyInfo.References
					.Where(reference => reference.Type == AssemblyReferenceType.AttachedFile)
					.Select(reference => fileService.LoadTemplateAttachedFileAsync(domainCreationOptions.SessionId, domainCreationOptions.ProjectId,
						domainCreationOptions.Document.TemplateId, reference.OriginalName + ".dll"));
				var sharedAttachedReferencesDlls = domainCreationOptions.Document.AssemblyInfo.References
					.Where(reference => reference.Type == AssemblyReferenceType.SharedAttachedFile)
					.Select(reference => fileService.LoadProjectAttachedFileAsync(domainCreationOptions.SessionId, domainCreationOptions.ProjectId,
						reference.OriginalName + ".dll"));
				byte[][] dllData = await Task.WhenAll(attachedReferencesDlls.Concat(sharedAttachedReferencesDlls));
				if (dllData.Length > 0)
				{
					otherDlls.AddRange(dllData);
				}
			}
			// The global rules module is appended last, and only when its file name is non-empty
			// and the loaded bytes are non-null.
			if (!string.IsNullOrEmpty(domainCreationOptions.Document.AssemblyInfo.GlobalRulesModuleFilename))
			{
				byte[] rulesDllData = await fileService.LoadTemplateVersionedFileAsync(domainCreationOptions.SessionId, domainCreationOptions.ProjectId,
					domainCreationOptions.Document.TemplateId, domainCreationOptions.Document.TemplateVersion,
					domainCreationOptions.Document.AssemblyInfo.GlobalRulesModuleFilename);
				if (rulesDllData != null)
				{
					otherDlls.Add(rulesDllData);
				}
			}
			return new LoadedAssemblies
			{
				MainAssembly = mainDll,
				OtherAssemblies = otherDlls.ToArray()
			};
		}


		private class LoadedAssemblies
		{
			public byte[] MainAssembly { get; set; }

			public byte[][] OtherAssemblies { get; set; }
		}

		/// <summary>
		/// Value equality over the four ids lets this struct serve as the key for both the cache
		/// and the semaphore dictionary. ToString supplies the domain name.
		/// </summary>
		private struct ScriptUniqueId
		{
			public int ProjectId { get; set; }
			public int TemplateId { get; set; }
			public int TemplateVersionId { get; set; }
			public int RuleId { get; set; }

			public bool Equals(ScriptUniqueId other)
			{
				return ProjectId == other.ProjectId && TemplateId == other.TemplateId && TemplateVersionId == other.TemplateVersionId &&
					RuleId == other.RuleId;
			}

			public override bool Equals(object obj)
			{
				if (obj == null)
					return false;

				if (obj is ScriptUniqueId)
				{
					ScriptUniqueId other = (ScriptUniqueId)obj;
					return Equals(other);
				}

				return false;
			}
			public override int GetHashCode()
			{
				unchecked
				{
					int hashCode = ProjectId;
					// The unchecked multiply-xor wraps on overflow. With ProjectId 1 and
					// TemplateId 2, the first step gives (1*397)^2 = 399.
					hashCode = (hashCode * 397) ^ TemplateId;
					hashCode = (hashCode * 397) ^ TemplateVersionId;
					hashCode = (hashCode * 397) ^ RuleId;
					return hashCode;
				}
			}

			public override string ToString()
			{
				return $"{ProjectId}/{TemplateId}/{TemplateVersionId}/{RuleId}";
			}
		}


		private readonly AppDomainCreationContextFactory _appDomainCreationContextFactory;
		private readonly LruCache<ScriptUniqueId, ScriptDomain> _scriptDomains;
		/// <summary>
		/// Guards only the lookup and insertion in _scriptSemaphores, not domain creation.
		/// </summary>
		private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);
		private readonly ConcurrentDictionary<ScriptUniqueId, SemaphoreSlim> _scriptSemaphores = 
			new ConcurrentDictionary<ScriptUniqueId, SemaphoreSlim>();
	}
}
