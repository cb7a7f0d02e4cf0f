/*
 * Declares building a map from string keys to integer lists out of a sequence of rules.
 */
using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document.Rules;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public interface IRuleMapBuilder
    {
        Dictionary<string, List<int>> Build(IEnumerable<RuleBase> rules);
    }
}
