using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for fields analyzer.
    /// </summary>
    public interface IFieldLinksAnalyzer
    {
        /// <summary>
        /// Analyze fields and fills <paramref name="fieldLinks"/> collection.
        /// </summary>
        /// <param name="fields">Document fields.</param>
        /// <param name="fieldsMap">Document field map.</param>
        /// <param name="reverseFieldsMap">Reverse document field map.</param>
        /// <param name="fieldLinks">Field links info collection.</param>
        void Analyze(
            IDictionary<int, FieldBase> fields,
            IDictionary<int, FieldMapItem> fieldsMap,
            IDictionary<int, List<int>> reverseFieldsMap,
            IDictionary<string, FieldLinkInfo> fieldLinks);
    }
}
