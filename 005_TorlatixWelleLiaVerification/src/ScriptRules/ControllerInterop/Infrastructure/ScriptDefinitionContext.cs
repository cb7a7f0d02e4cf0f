/*
 * Gives a script definition access to the project and to template files through delegates passed
 * at construction, calling them on every access without caching. LoadFile hands the stored
 * template id and the file name to the attachment factory. Project runs the project factory each
 * time it is read, and ProjectRootContext always throws a ScriptRuleException.
 */
using System;
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  public class ScriptDefinitionContext
    : IScriptDefinitionContext
  {
    private readonly int _templateId;
    private readonly Func<IProject> _currentProjectFactory;
    private readonly Func<int, string, GlobalAttachment> _currentGlobalAttachmentFactory;

    public ScriptDefinitionContext(int templateId, Func<IProject> currentProjectFactory, Func<int, string, GlobalAttachment> currentGlobalAttachmentFactory)
    {
      _currentProjectFactory = currentProjectFactory;
      _currentGlobalAttachmentFactory = currentGlobalAttachmentFactory;
      _templateId = templateId;
    }

    #region IScriptDefinitionContext Members

    public IUserAttachment LoadFile(string fileName)
    {
      return _currentGlobalAttachmentFactory(_templateId, fileName);
    }

    public IScriptDefinitionContext ProjectRootContext
    {
      // The %0 placeholder in the resource text is replaced with the getter signature to form the
      // exception's second argument.
      get { throw new ScriptRules.RunnerContext.ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented.Replace(@"%0", @"IScriptDefinitionContext.get_ProjectRootContext()")); }
    }

    public IProject Project
    {
      get { return _currentProjectFactory(); }
    }

    #endregion IScriptDefinitionContext Members
  }
}
