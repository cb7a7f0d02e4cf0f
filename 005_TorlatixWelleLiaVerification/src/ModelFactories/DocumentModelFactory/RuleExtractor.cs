using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document.Rules;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Collects the rules of a template: walking the fields in template order, each field's
    /// format rules and then the rules defined on it, and last the key field rule of the
    /// sections.
    /// </summary>
    public class RuleExtractor : IRuleExtractor
    {
        private readonly IRuleFactory _ruleFactory;

        public RuleExtractor(IRuleFactory ruleFactory)
        {
            _ruleFactory = ruleFactory;
        }

        public IEnumerable<RuleBase> Extract(DocumentDefinition template)
        {
            var rules = new List<RuleBase>();
            if (template?.Section == null)
            {
                return rules;
            }

            foreach (var section in template.Section)
            {
                ExtractFieldRules(section, new string[0], rules);
            }

            var keyFieldRule = _ruleFactory.CreateKeyFieldRule(template.Section);
            if (keyFieldRule != null)
            {
                rules.Add(keyFieldRule);
            }

            return rules;
        }

        /// <summary>
        /// A rule belongs to a chain when the chain names it by its full path (field template
        /// path and template rule id); Position is its place in the chain, from 0.
        /// </summary>
        public IDictionary<int, RuleChainInfo> ExtractRuleChains(DocumentDefinition docDef, RuleBase[] rules)
        {
            var result = new Dictionary<int, RuleChainInfo>();
            if (docDef?.RuleChains == null || rules == null)
            {
                return result;
            }

            foreach (var chain in docDef.RuleChains.Where(c => c?.RuleDefRef != null))
            {
                for (var position = 0; position < chain.RuleDefRef.Length; position++)
                {
                    var rule = rules.FirstOrDefault(r => string.Equals(r.FullPath, chain.RuleDefRef[position], StringComparison.OrdinalIgnoreCase));
                    if (rule != null && !result.ContainsKey(rule.Id))
                    {
                        result.Add(rule.Id, new RuleChainInfo
                        {
                            RuleChainId = chain.Id,
                            RuleChainName = chain.Name,
                            Position = position
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The path is the template ids from the section down to the field, as the fields' template
        /// paths are. Rules the factory cannot create are left out. The variants of a checkmark
        /// group are not fields of their own, so they are not walked.
        /// </summary>
        private void ExtractFieldRules(FieldDef fieldDef, string[] parentPath, List<RuleBase> rules)
        {
            if (fieldDef == null)
            {
                return;
            }

            var path = parentPath.Concat(new[] { fieldDef.Id.ToString() }).ToArray();

            var formatRules = _ruleFactory.CreateFormat(fieldDef.ValueDef, path);
            if (formatRules != null)
            {
                rules.AddRange(formatRules.Where(r => r != null));
            }

            if (fieldDef.RuleDef != null)
            {
                rules.AddRange(fieldDef.RuleDef.Select(ruleDef => _ruleFactory.Create(ruleDef, path)).Where(r => r != null));
            }

            if (fieldDef.Type == FieldType.CheckmarkGroup || fieldDef.Field == null)
            {
                return;
            }

            foreach (var child in fieldDef.Field)
            {
                ExtractFieldRules(child, path, rules);
            }
        }
    }
}
