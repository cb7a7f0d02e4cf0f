/*
 * Builds a reverse index from field id paths to the Ids of the rules that reference them, so every
 * rule touching a field can be found by its path. Build visits each rule and collects paths only
 * from DatabaseCheckRule and SimpleRule instances, through the overloaded GetReferencedField
 * methods. It then appends the rule's Id under each collected path.
 */
using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using System.Linq;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class RuleMapBuilder : IRuleMapBuilder
    {
        public Dictionary<string, List<int>> Build(IEnumerable<RuleBase> rules)
        {
            if (rules == null) return null;
            var res = new Dictionary<string, List<int>>();
            foreach (var rule in rules)
            {
                string[] idRefs = null;
                // DatabaseCheckRule is tested first, so an object matching both patterns takes
                // that branch; rules of any other type add nothing.
                switch (rule)
                {
                    case DatabaseCheckRule dbr:
                        idRefs = GetReferencedField(dbr);
                        break;
                    case SimpleRule sr:
                        idRefs = GetReferencedField(sr);
                        break;
                }

                if (idRefs == null || idRefs.Length == 0) continue;
                // Example: rule Id 7 with template path "A" and one field "B" gives res["A"] = [7]
                // and res["B"] = [7]; a later rule Id 9 on "A" makes res["A"] = [7, 9].
                foreach (var idRef in idRefs)
                {
                    if (res.ContainsKey(idRef))
                        res[idRef].Add(rule.Id);
                    else
                        res.Add(idRef, new List<int> { rule.Id });
                }
            }

            // Null input gives null, while rules with no references still give an empty
            // dictionary.
            return res;
        }

        #region GetReferencedField
        private string[] GetReferencedField(SimpleRule rule)
        {
            // The cast selects the RuleBase overload instead of recursing into this one.
            var refs = new List<string>(GetReferencedField((RuleBase)rule) ?? new string[] { });
            if (rule.Fields != null && rule.Fields.Any())
                refs.AddRange(rule.Fields.Where(f => !refs.Contains(f.FieldIdPath)).Select(f => f.FieldIdPath));
            return refs.ToArray();
        }

        private string[] GetReferencedField(DatabaseCheckRule rule)
        {
            var refs = new List<string>(GetReferencedField((RuleBase)rule) ?? new string[] { });
            if (rule.Fields != null && rule.Fields.Any())
                refs.AddRange(rule.Fields.Select(f => f.FieldIdPath));
            return refs.ToArray();
        }

        private string[] GetReferencedField(RuleBase rule)
        {
            if (rule == null) return null;
            var refs = new List<string>();
            
            if (!string.IsNullOrEmpty(rule.FieldIdTemplatePath))
                refs.Add(rule.FieldIdTemplatePath);

            if (rule.ApplyCondition != null)
                refs.Add(rule.ApplyCondition.FieldIdTemplatePath);

            return refs.ToArray();
        }
        #endregion
    }
}
