/*
 * Carries the rule, project, session and batch ids plus the document that ScriptRulesRunner passes
 * to ScriptsStorage.GetDomain.
 */
using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.ScriptRules
{
    public class DomainCreationOptions
    {
        public int RuleId { get; set; }
        public int ProjectId { get; set; }
        public int SessionId { get; set; }
        public int BatchId { get; set; }
        public Document Document { get; set; }
    }
}
