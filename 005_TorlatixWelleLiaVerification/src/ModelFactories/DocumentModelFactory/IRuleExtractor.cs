using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for rule extractor.
    /// </summary>
    public interface IRuleExtractor
    {
        /// <summary>
        /// Returns rules of document with template <paramref name="template"/> in specified validation order.
        /// </summary>
        /// <param name="template">A <see cref="DocumentDefinition"/> object.</param>
        IEnumerable<RuleBase> Extract(DocumentDefinition template);

        /// <summary>
        /// Extracts actual rules applied for current document. 
        /// </summary>
        /// <param name="docDef">A <see cref="DocumentDefinition"/> object.</param>
        /// <param name="rules">
        /// Rule set to analyze previously extracted by <see cref="IRuleExtractor.Extract"/> method.
        /// </param>
        /// <returns>Actual rules dictionary</returns>
        IDictionary<int, RuleChainInfo> ExtractRuleChains(DocumentDefinition docDef, RuleBase[] rules);
    }
}
