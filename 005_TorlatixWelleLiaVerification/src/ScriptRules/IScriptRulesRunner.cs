/*
 * Declares running one script rule asynchronously against a document of a given batch and task,
 * yielding a ScriptRulesResult.
 */
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.ScriptRules
{
    public interface IScriptRulesRunner
    {
        Task<ScriptRulesResult> RunScriptRule(IHttpContextProvider provider, int batchId, int taskId, Models.Document.Document document,
            RuleInfo ruleInfo);
    }
}
