using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.ScriptRules;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Newtonsoft.Json;
using HttpUtility = System.Web.HttpUtility;

namespace Torlatix.WelleLia.Verification.Controllers;

/// <summary>
/// Controller that executes custom scripts.
/// </summary>
[WelleLiaAuthorize]
[AllowTestingAccess]
[SessionState(SessionStateBehavior.ReadOnly)]
public class CustomScriptsController : WelleLiaController
{
    /// <summary>
    /// Script rules runner
    /// </summary>
    private readonly IScriptRulesRunner _scriptRulesRunner;

    /// <summary>
    /// Provider for <see cref="HttpContext"/>
    /// </summary>
    private readonly IHttpContextProvider _contextProvider;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="scriptRulesRunner">Script rules runner</param>
    /// <param name="contextProvider">Provider for <see cref="HttpContext"/></param>
    public CustomScriptsController(IScriptRulesRunner scriptRulesRunner, IHttpContextProvider contextProvider)
    {
        _scriptRulesRunner = scriptRulesRunner;
        _contextProvider = contextProvider;
    }
        
    /// <summary>
    /// Runs custom script.
    /// </summary>
    /// <returns>Returns an object which represents result of rule's action.</returns>
    [HttpPost]
    [JsonHandleError]
    [ValidateInput(false)]
    [ValidateAntiForgeryToken]
    public async Task<ActionResult> RunCustomScript([ModelBinder(typeof(DocumentModelBinder))] Document document,
        RuleInfo ruleInfo, int batchId, int taskId)
    {
        // A null rule info, a null context or an empty context is rejected before the runner is
        // called.
        if (ruleInfo?.RuleContext == null || !ruleInfo.RuleContext.Any())
        {
            // The bad request message is the parameter name RuleContext.
            return BadRequest(nameof(ruleInfo.RuleContext));
        }

        // The runner receives the context provider rather than the current request context.
        var result = await _scriptRulesRunner
            .RunScriptRule(_contextProvider, batchId, taskId, document, ruleInfo)
            .ConfigureAwait(false);
        return Ok(result);
    }
}
