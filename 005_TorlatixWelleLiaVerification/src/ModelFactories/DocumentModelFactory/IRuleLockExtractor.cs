using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Rules;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for rule locks extractor.
    /// </summary>
    public interface IRuleLockExtractor
    {
        /// <summary>
        /// Extracts all rule locks for conditional rules with rules <paramref name="rules"/>.
        /// </summary>
        /// <param name="fields">Document fields.</param>
        /// <param name="fieldsMap">Document field map.</param>
        /// <param name="fieldValues">Document field values by fields and instances indexes.</param>
        /// <param name="rules">Rules.</param>
        IDictionary<int, IList<RuleLockInfo>> Extract(
            FieldBase[] fields,
            IDictionary<int, FieldMapItem> fieldsMap,
            IDictionary<int, IDictionary<int, FieldValue>> fieldValues,
            Dictionary<int, RuleBase> rules);
    }
}
