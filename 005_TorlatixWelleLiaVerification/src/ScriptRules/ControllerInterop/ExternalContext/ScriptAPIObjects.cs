/*
 * Read-only script-facing wrappers: a name/value property collection, a page object, and section
 * definitions taken from a template. Properties copies its pairs into an array at construction and
 * serves lookups from it, while any attempt to change it throws a ScriptRuleException wrapping
 * NotSupportedException. Page only reports its numeric id; every other member throws a
 * ScriptRuleException wrapping NotImplementedException. SectionDefinitionInfoArray loads the
 * template's sections through the file service on first use and keeps them in a cache keyed by
 * template id, then wraps individual entries in SectionDefinitionInfo when a script indexes into
 * them. Indexers on both collections check bounds and report a bad index as a ScriptRuleException.
 */
using TORLATIX.WelleLia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    /// <summary>
    /// Used by ProjectImpl to expose environment variables; the same type also serves as export
    /// registration properties.
    /// </summary>
    public class Properties : IProperties, IExportRegistrationProperties, IEnumerable
    {
        private readonly Property[] _properties;

        public Properties(IEnumerable<(string Name, string Value)> properties)
        {
            // Enumerates the input once here, so later changes to the source sequence are not
            // seen.
            _properties = properties.Select(pair => new Property(pair.Name, pair.Value)).ToArray();
        }

        public IEnumerator GetEnumerator()
        {
            // Yields the Property objects themselves, in the order the pairs were given.
            return _properties.GetEnumerator();
        }

        public string Get(string name)
        {
            // Name matching uses string equality, so it is case-sensitive; with duplicate names
            // the first one wins, and both a missing name and a null value give an empty string,
            // e.g. Get("X") on an empty collection returns "".
            return _properties.FirstOrDefault(prop => prop.Name == name)?.Value ?? string.Empty;
        }

        /// <summary>
        /// Always throws: the collection is read-only for scripts.
        /// </summary>
        public void Set(string name, string value)
        {
            throw new ScriptRuleException(new NotSupportedException(App_GlobalResources.Rules.CannotModifyObjectDataFromThisScript), "IProperties.Set(String _name, String _value)");
        }

        public bool Has(string name)
        {
            // Same case-sensitive match as Get, so Has can be true while Get still returns "" for
            // a property whose value is null.
            return _properties.Any(prop => prop.Name == name);
        }

        /// <summary>
        /// Always throws, like Set.
        /// </summary>
        public void Delete(string name)
        {
            throw new ScriptRuleException(new NotSupportedException(App_GlobalResources.Rules.CannotModifyObjectDataFromThisScript), "IProperties.Delete(String _name)");
        }

        public IProperty this[int index]
        {
            get
            {
                // Valid range is 0 to Count - 1; with three properties, index 3 or -1 falls
                // through to the exception instead of an array error.
                if ((index >= 0) && (index < Count))
                {
                    return _properties[index];
                }

                throw new ScriptRuleException(new IndexOutOfRangeException(App_GlobalResources.Rules.ScriptIndexOutOfTheRange), "IProperties.get_Item(Int32 _index");
            }
        }

        public int Count => _properties.Length;
    }
    
    /// <summary>
    /// Immutable name/value pair; both values are kept as given, including null.
    /// </summary>
    public class Property : IProperty, IExportRegistrationProperty
    {
        public Property(string name, string value)
        {
            Name = name;
            Value = value;
        }
        
        public string Value { get; }

        public string Name { get; }
    }

    /// <summary>
    /// Only the page id is backed by data; every other member throws.
    /// </summary>
    public class Page : IPage
    {
        public Page(CommonExecutionContext executionContext, int pageId)
        {
            ExecutionContext = executionContext;
            PageId = pageId;
        }

        /// <summary>
        /// Kept from construction for derived classes; nothing in this class reads it.
        /// </summary>
        protected CommonExecutionContext ExecutionContext { get; }
        public int PageId { get; }

        public void SaveAs(string _fileName, object _options = null)
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.SaveAs(String _fileName, Object _options)");
        }

        public void ReplaceImage(IPictureObject _newPicture)
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.ReplaceImage(IPictureObject _newPicture)");
        }

        public void MarkAsAnnex()
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.MarkAsAnnex()");
        }

        public void SaveSourceFile(string filename)
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.SaveSourceFile(String _fileName)");
        }

        public void SaveXmlTextToFile(string _fileName)
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.SaveXmlTextToFile(String _fileName)");
        }

        public void SaveXmlTextToFileStorage()
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.SaveXmlTextToFileStorage()");
        }

        public void ApplyImageEnhancementProfile(string _name)
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.ApplyImageEnhancementProfile(String _name)");
        }

        public void RevertToOriginalImage()
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.RevertToOriginalImage()");
        }

        public ILayoutTrainingBatch GetLayoutTrainingBatch()
        {
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.GetLayoutTrainingBatch()");
        }

        public string ImageSourceType => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_ImageSourceType()");

        public string ImageSource => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_ImageSource()");

        public int ImageSourcePageNumber => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_ImageSourcePageNumber()");

        public string ImageSourceFileSubPath => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_ImageSourceFileSubPath()");

        public IRect Rect => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_Rect()");

        public bool ExcludedFromDocumentImage
        {
            get => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_ExcludedFromDocumentImage()");
            set => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.set_ExcludedFromDocumentImage(Boolean _excludedFromDocumentImage)");
        }

        public string SectionName => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_SectionName()");

        public string TemplateName => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_TemplateName()");

        /// <summary>
        /// Decimal text of PageId, e.g. 42 gives "42".
        /// </summary>
        public string Id => PageId.ToString();

        public IPictureObject Picture => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_Picture()");

        public bool IsAnalyzed => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_IsAnalyzed()");

        public IDocument Document => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_Document()");

        public int Index => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_Index()");

        public IBatchItem AsBatchItem =>
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_AsBatchItem()");

        public IMatchedSectionInfo MatchedSection =>
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_MatchedSection()");

        public IUserAttachments Attachments => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_Attachments()");

        public string Comment {
            get => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_Comment()");
            set => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.set_Comment(String _comment)");
        }

        public int InternalId =>
            throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_InternalId()");

        public int SourceImageRotation => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_SourceImageRotation()");

        public string FullText => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_FullText()");

        public IRects FullTextCharRects => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_FullTextCharRects()");

        public string ReferenceClassName
        {
            get => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_ReferenceClassName()");
            set => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.set_ReferenceClassName(String _referenceClassName)");
        }

        public string ResultClassName
        {
            get => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_ResultClassName()");
            set => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.set_ResultClassName(String _resultClassName)");
        }

        public string SourceFileGUID => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_SourceFileGUID()");
        public bool SectionNeedVerification { get => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_SectionNeedVerification()");
            set => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.set_SectionNeedVerification(String _sectionNeedVerification)");
        }

        public bool IsResultClassConfident
        {
            get => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_IsResultClassConfident()");
            set => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.set_IsResultClassConfident(String _isResultClassConfident)");
        }

        public bool HasOriginalImage => throw new ScriptRuleException(new NotImplementedException(App_GlobalResources.Rules.ScriptRuleNotImplemented), "IPage.get_HasOriginalImage()");
    }

    /// <summary>
    /// Forwards Name and IsFlexible straight from the wrapped SectionDef, reading them on each
    /// access.
    /// </summary>
    public class SectionDefinitionInfo : ISectionDefinitionInfo
    {
        private readonly SectionDef _sectionDef;

        public SectionDefinitionInfo(SectionDef sectionDef)
        {
            _sectionDef = sectionDef;
        }

        public string Name => _sectionDef.Name;

        public bool IsFlexible => _sectionDef.IsFlexible;
    }

    /// <summary>
    /// Sections are fetched lazily, so constructing this object makes no file-service call.
    /// </summary>
    public class SectionDefinitionInfoArray : ISectionDefinitionInfoArray, IEnumerable
    {
        /// <summary>
        /// Keyed by template id and holding that template's section array.
        /// </summary>
        private readonly IScriptCacheStorage<int, SectionDef[]> _cache;
        private readonly int _projectId;
        private readonly int _sessionId;
        private readonly IFileServiceWrapper _fileServiceWrapper;
        private readonly Template _template;

        public SectionDefinitionInfoArray(IFileServiceWrapper fileServiceWrapper, Template template, RequestInfo requestInfo, IScriptCacheStorage<int, SectionDef[]> cache)
        {
            // Project and session ids are copied from the request now; later changes to
            // requestInfo are not seen.
            _projectId = requestInfo.ProjectId;
            _sessionId = requestInfo.SessionId;
            _cache = cache;
            _template = template;
            _fileServiceWrapper = fileServiceWrapper;
        }

        private SectionDef[] Sections
        {
            get
            {
                // The key is only the template id; the version is passed to the load but is not
                // part of the key, so an entry cached for one version is returned for any version
                // with the same id.
                if (!_cache.ContainsKey(_template.Id))
                {
                    // Blocks the calling thread until the template loads; GetAwaiter().GetResult()
                    // rethrows a load failure as-is rather than inside an AggregateException.
                    var def = _fileServiceWrapper.LoadTemplateAsync(_sessionId, _projectId, _template.Id, _template.Version).ConfigureAwait(false).GetAwaiter().GetResult();
                    // Stores only the template's Section array, not the whole loaded definition.
                    _cache.Add(_template.Id, def.Section);
                }

                return _cache[_template.Id];
            }
        }

        public IEnumerator GetEnumerator()
        {
            // Yields raw SectionDef items, not the SectionDefinitionInfo wrappers that the indexer
            // returns.
            return Sections.GetEnumerator();
        }

        public ISectionDefinitionInfo this[int index]
        {
            get
            {
                // The Count check reads Sections, so an index lookup can trigger the first load;
                // e.g. with 2 sections, index 2 throws the ScriptRuleException.
                if ((index >= 0) && (index < Count))
                {
                    // A new wrapper is made on every access, so two reads of the same index give
                    // different objects.
                    return new SectionDefinitionInfo(Sections[index]);
                }

                throw new ScriptRuleException(new IndexOutOfRangeException(App_GlobalResources.Rules.ScriptIndexOutOfTheRange), "ISectionDefinitionInfoArray.get_Item(Int32 _index");
            }
        }

        /// <summary>
        /// Also goes through Sections, so reading Count alone can cause the template load.
        /// </summary>
        public int Count => Sections.Length;
    }
}
