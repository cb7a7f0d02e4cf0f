using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Section = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.SectionDef;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Interface for rule factory.
    /// </summary>
    public interface IRuleFactory
    {
        /// <summary>
        /// Creates new rule from rule template <paramref name="ruleDef"/> with path to it field <paramref name="currentPath"/>.
        /// </summary>
        /// <param name="ruleDef">Rule definition.</param>
        /// <param name="currentPath">Path to rule owner field.</param>
        RuleBase Create(RuleDef ruleDef, IEnumerable<string> currentPath);

        /// <summary>
        /// Creates new rules with format of fields with template <paramref name="valueDef"/> and path to it field <paramref name="currentPath"/>.
        /// </summary>
        /// <param name="valueDef">Field definition.</param>
        /// <param name="currentPath">Path to field.</param>
        RuleBase[] CreateFormat(FieldValueDef valueDef, IEnumerable<string> currentPath);

        /// <summary>
        /// Creates new rule for key sections <paramref name="sections"/>.
        /// </summary>
        /// <param name="sections">Sections definitions.</param>
        RuleBase CreateKeyFieldRule(Section[] sections);
    }
}
