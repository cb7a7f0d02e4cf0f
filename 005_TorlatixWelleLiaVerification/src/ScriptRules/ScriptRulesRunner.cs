/*
 * Runs one script rule of a document: it looks up the rule, builds an execution context from the
 * current request's auth data, gets a script domain from ScriptsStorage and passes the context
 * through that domain's loader once per pivot id in the rule info. Each loader call returns the
 * context fed to the next call, and the last one's ScriptRulesResult is the answer. Exceptions the
 * loader lets through are recorded on the result instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.WebCommonNew.ServerTools;


namespace Torlatix.WelleLia.Verification.ScriptRules
{
    public class ScriptRulesRunner : IScriptRulesRunner
    {
        private readonly IFileServiceWrapper _fileService;
        private readonly ICommonConfig _config;
        private readonly IVerificationAuthInfoStorage _authInfoStorage;
        private readonly ScriptsStorage _scriptsStorage;


        public ScriptRulesRunner(IFileServiceWrapper fileService, ICommonConfig config,
            IVerificationAuthInfoStorage authInfoStorage,
            ScriptsStorage scriptsStorage)
        {
            _fileService = fileService;
            _config = config;
            _authInfoStorage = authInfoStorage;
            _scriptsStorage = scriptsStorage;
        }


        public async Task<ScriptRulesResult> RunScriptRule(IHttpContextProvider provider, int batchId, int taskId, Models.Document.Document document,
            RuleInfo ruleInfo)
        {
            // The result is null when the document or its Rules is null or when the rule found is
            // not a ScriptRule.
            var rule = document?.Rules?[ruleInfo.RuleId];
            if (!(rule is ScriptRule scriptRule)) return null;
            // The culture captured from the current thread travels in the request info as Lang, so
            // the script sees the caller's language.
            var commonContext = new CommonExecutionContext
            {
                ScriptRulesResult = new ScriptRulesResult {Document = document, ActiveFieldId = ruleInfo.ActiveFieldId, ActiveRegionId = ruleInfo.ActiveRegionId},
                ScriptRule = scriptRule,
                RequestInfo =
                    new RequestInfo
                    {
                        ProjectId = _authInfoStorage.CurrentProject.Id,
                        SessionId = _authInfoStorage.CurrentRequestSessionId,
                        BatchId = batchId,
                        TaskId = taskId,
                        AuthInfo = new AuthInfo
                        {
                            AuthTicket = _authInfoStorage.AuthTicket,
                            RoleId = _authInfoStorage.CurrentRole.Id,
                            UserId = _authInfoStorage.User.Id,
                            UserName = _authInfoStorage.User.FullName
                        },
                        Lang = Thread.CurrentThread.CurrentCulture
                    },
                Config = _config,
                HttpContextProvider = provider
            };

            // The domain options repeat the project, session and batch ids used in the request
            // info, plus the rule id and the document.
            var domain = await _scriptsStorage.GetDomain(new DomainCreationOptions
            {
                Document = document,
                ProjectId = _authInfoStorage.CurrentProject.Id,
                SessionId = _authInfoStorage.CurrentRequestSessionId,
                BatchId = batchId,
                RuleId = ruleInfo.RuleId
            }, _fileService, provider);

            return ExecuteRules(domain.Loader, commonContext, ruleInfo.RuleContext);
        }

        private ScriptRulesResult ExecuteRules(ScriptsLoader loader, CommonExecutionContext commonContext, IEnumerable<int> ruleContexts)
        {
            try
            {
                // Aggregate threads the context through the pivots: for pivots 5 and 9, the first
                // call gets the initial context with pivot 5, and the second gets the context that
                // call returned, with pivot 9. An empty sequence returns the initial context
                // without running the script.
                var result = ruleContexts.Aggregate(commonContext,
                    (context, pivot) =>
                        loader.CallExecuteMethod(new RunnerContext.ExecutionContext {CommonExecutionContext = context, PivotUniqueId = pivot}
                        ).CommonExecutionContext);
                return result.ScriptRulesResult;
            }
            catch (Exception e)
            {
                // Any exception, including one from a null sequence, is stored under key -1 rather
                // than under a pivot id, with the full exception text, and the initial context's
                // result is returned.
                commonContext.ScriptRulesResult.StructureChanges.Errors.Add(-1,
                        new Torlatix.WelleLia.Verification.ScriptRules.RunnerContext.StructureChanges.Error
                        {
                            HasError = true,
                            ErrorMessage = e.ToString()
                        }
                    );
            }

            return commonContext.ScriptRulesResult;
        }
    }
}
