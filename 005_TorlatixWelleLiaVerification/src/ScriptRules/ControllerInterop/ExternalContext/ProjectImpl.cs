/*
 * Exposes one project to script rules through the IProject interface, fetching its data lazily and
 * keeping it in caches passed in by the caller. Name and Id come from the application server's
 * project list, which on a cache miss is loaded whole and stored under each project's id.
 * Environment variables come from project properties that the file service loads for the current
 * session and project. Document definitions come from a factory supplied at construction, and
 * every other member throws a ScriptRuleException that wraps NotImplementedException.
 */
using TORLATIX.WelleLia;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.ProjectPropertiesScheme;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    public class ProjectImpl : IProject
    {
        private readonly int _projectId;
        private readonly RequestInfo _requestInfo;
        private readonly IApplicationServer _applicationServer;
        private readonly IFileServiceWrapper _fileService;
        /// <summary>
        /// Called on every GetDocumentDefinitions call; this class keeps no copy of what it
        /// returns.
        /// </summary>
        private readonly Func<IDocumentDefinitionInfoArray> _currentDocumentDefinitionInfoArrayFactory;
        /// <summary>
        /// Keyed by project id and filled with every project the server returns, so one load can
        /// serve instances built for other project ids that share this cache.
        /// </summary>
        private readonly IScriptCacheStorage<int, ProjectInformation> _cache;
        /// <summary>
        /// Keyed by project id; holds what the file service loaded for that project.
        /// </summary>
        private readonly IScriptCacheStorage<int, ProjectProperties> _propertiesCache;

        private ProjectInformation Project
        {
            get
            {
                // On a miss, the whole project list is fetched in one service call rather than
                // just this project.
                if (!_cache.ContainsKey(_projectId))
                {
                    var projects = _applicationServer.RunServiceMethod(service => service.GetProjects());
                    foreach (var project in projects)
                    {
                        _cache.Add(project.Id, project);
                    }
                }

                // Reads the entry for this instance's id, whether it was already cached or added
                // just above.
                return _cache[_projectId];
            }
        }

        private ProjectProperties ProjectProperties
        {
            get
            {
                // Loaded at most once per project id while the entry stays in the shared cache.
                if (!_propertiesCache.ContainsKey(_projectId))
                {
                    // Needs _requestInfo and _fileService, which only the constructor taking a
                    // RequestInfo assigns.
                    var properties = _fileService.LoadProjectProperties(_requestInfo.SessionId, _projectId);
                    _propertiesCache.Add(_projectId, properties);
                }
                return _propertiesCache[_projectId];
            }
        }
        
        /// <summary>
        /// Chains to the other constructor first, so the project id is read from requestInfo before
        /// the file service and request info are stored.
        /// </summary>
        public ProjectImpl(IApplicationServer applicationServer,
                           IFileServiceWrapper fileService,
                           RequestInfo requestInfo,
                           IScriptCacheStorage<int, ProjectInformation> cache,
                           Func<IDocumentDefinitionInfoArray> currentDocumentDefinitionInfoArrayFactory,
                           IScriptCacheStorage<int, ProjectProperties> propertiesCache) : this(applicationServer, requestInfo.ProjectId, cache, currentDocumentDefinitionInfoArrayFactory, propertiesCache)
        {
            _fileService = fileService;
            _requestInfo = requestInfo;
        }

        /// <summary>
        /// Leaves _fileService and _requestInfo unassigned, so ProjectProperties, and with it
        /// EnvironmentVariables, depend on the other constructor.
        /// </summary>
        public ProjectImpl(IApplicationServer applicationServer,
                           int projectId,
                           IScriptCacheStorage<int, ProjectInformation> cache,
                           Func<IDocumentDefinitionInfoArray> currentDocumentDefinitionInfoArrayFactory,
                           IScriptCacheStorage<int, ProjectProperties> propertiesCache)
        {
            _applicationServer = applicationServer;
            _projectId = projectId;
            _cache = cache;
            _currentDocumentDefinitionInfoArrayFactory = currentDocumentDefinitionInfoArrayFactory;
            _propertiesCache = propertiesCache;
        }

        public IDocumentDefinitionInfoArray GetDocumentDefinitions(object reserved = null)
        {
            // Ignores the argument and calls the factory on each call.
            return _currentDocumentDefinitionInfoArrayFactory();
        }


        /// <summary>
        /// The first read may trigger the project-list load in Project.
        /// </summary>
        public string Name => Project.Name;

        /// <summary>
        /// The string passed with the exception names the interface member the script tried to use.
        /// </summary>
        public IPrincipals Principals
            => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IProject.get_Principals()");

        public string ExportRootPath => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IProject.get_ExportRootPath()");
        public int Id => Project.Id;
        public string Path => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IProject.get_Path()");

        public IProperties EnvironmentVariables
        {
            get
            {
                // A missing properties object or a missing variable list gives an empty collection
                // instead of a null; each read builds a new snapshot, so later cache changes do
                // not alter one already returned.
                var environmentVariables = ProjectProperties?.EnvironmentVariables?.Select(@var => (@var.Name, @var.Value)) ?? Enumerable.Empty<(string Name, string Value)>();
                return new Properties(environmentVariables);
            }
        }

        public int TenantId => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IProject.get_TenantId()");

    }
}
