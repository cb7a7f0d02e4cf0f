using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// What TemplateInfoExtractor finds in a template: the repeatable structures by field name
    /// path and the auto-filled field links by template id path.
    /// </summary>
    public class TemplateExtractorResult
    {
        public Dictionary<string, RepeatableStructureDef> RepeatableDefs { get; } = new Dictionary<string, RepeatableStructureDef>();

        public Dictionary<string, FieldLinkInfo> FieldLinks { get; } = new Dictionary<string, FieldLinkInfo>();
    }
}
