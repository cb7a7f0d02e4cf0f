/*
 * Exposes a project's document definitions to script rules over COM as an indexable, enumerable
 * array. The template list is fetched once per project through the application server and stored
 * in the shared cache storage, keyed by project id, so later reads and other instances using that
 * storage reuse it. The indexer wraps each template through the factory on every access. The
 * instance is its own enumerator, so calling GetEnumerator again restarts any enumeration in
 * progress.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients see members only through
    /// IDocumentDefinitionInfoArray and the other implemented interfaces.
    /// </summary>
    [Guid(ComGuids.DocumentDefinitionInfoArray)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IDocumentDefinitionInfoArray))]
    [ProgId(ComGuids.DocumentDefinitionInfoArrayProgId)]
    [ComVisible(true)]
    public class DocumentDefinitionInfoArray : IDocumentDefinitionInfoArray, IEnumerable, IEnumerator
    {
        private readonly IScriptCacheStorage<int, Template[]> _cache;
        private readonly int _projectId;
        private readonly IApplicationServer _applicationServer;
        private readonly Func<Template, IDocumentDefinitionInfo> _documentDefinitionInfoFactory;

        #region Private Fields

        /// <summary>
        /// A value of -1 means the enumerator sits before the first definition, so Current is
        /// invalid until MoveNext succeeds.
        /// </summary>
        private int _position = -1;

        #endregion

        public DocumentDefinitionInfoArray(
            IApplicationServer applicationServer,
            RequestInfo requestInfo,
            IScriptCacheStorage<int, Template[]> cache,
            Func<Template, IDocumentDefinitionInfo> documentDefinitionInfoFactory)
        {
            _projectId = requestInfo.ProjectId;
            _applicationServer = applicationServer;
            _cache = cache;
            _documentDefinitionInfoFactory = documentDefinitionInfoFactory;
        }

        private Template[] Templates
        {
            get
            {
	            // On a cache miss the service is called once and its result stored. Every later
	            // read for the same project returns the cached array.
	            if (!_cache.ContainsKey(_projectId))
	            {
		            Template[] templates = _applicationServer.RunServiceMethod(service => service.GetTemplates(_projectId));
		            _cache.Add(_projectId, templates);
	            }

	            return _cache[_projectId];
            }
        }

	    /// <summary>
	    /// Returns this instance after resetting it, so each foreach starts from the first
	    /// definition.
	    /// </summary>
	    public IEnumerator GetEnumerator()
        {
            Reset();
            return this;
        }

        #region IDocumentDefinitionInfoArray

        public IDocumentDefinitionInfo this[int index]
        {
            get
            {
                // Both bounds are checked against Count. Any out-of-range index, including the -1
                // seen when Current is read before MoveNext, becomes a ScriptRuleException.
                if (index >= 0 && index < Count)
                {
                    return _documentDefinitionInfoFactory(Templates[index]);
                }
                throw new ScriptRuleException(
                    new IndexOutOfRangeException(
                        App_GlobalResources.Rules.ScriptIndexOutOfTheRange),
                        "IDocumentDefinitionInfoArray.get_Item(Int32 _index)");
            }
        }

        public int Count
        {
            get
            {
                return Templates.Length;
            }
        }

        #endregion IDocumentDefinitionInfoArray
        #region IEnumerator

        public bool MoveNext()
        {
            // With three templates, the position moves -1, 0, 1, 2, and then returns false at 2.
            // With none, -1 >= -1 ends the loop at once.
            if (_position >= Templates.Length - 1)
                return false;

            _position++;
            return true;
        }

        public void Reset()
        {
            _position = -1;
        }

        public object Current
        {
            get
            {
                return this[_position];
            }
        }

        #endregion IEnumerator
    }
}
