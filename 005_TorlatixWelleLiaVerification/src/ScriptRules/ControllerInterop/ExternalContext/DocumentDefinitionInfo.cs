/*
 * Wraps a document template for scripts as an IDocumentDefinitionInfo. Name and version come
 * straight from the template. The section list comes from the injected factory, which is called
 * with the template on every read of SectionsInDefinition.
 */
using System;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext
{
    public class DocumentDefinitionInfo : IDocumentDefinitionInfo
    {
        private readonly Template _template;
        private readonly Func<Template, ISectionDefinitionInfoArray> _sectionDefinitionInfoArrayFactory;

        public DocumentDefinitionInfo(Template template, 
            Func<Template, ISectionDefinitionInfoArray> sectionDefinitionInfoArrayFactory)
        {
            _template = template;
            _sectionDefinitionInfoArrayFactory = sectionDefinitionInfoArrayFactory;
        }
        
        public string Name => _template.Name;
        public int Version => _template.Version;
        public ISectionDefinitionInfoArray SectionsInDefinition => _sectionDefinitionInfoArrayFactory(_template);
    }
}
