/*
 * Guards against a text field value changing under a script. The constructor snapshots the field's
 * revision, and CheckRevision throws a ScriptRuleException carrying the method signature once the
 * field's revision differs. IncrementRevision advances only the local copy, so the manager stays
 * actual only if the field moves by the same step.
 */
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  public class RevisionManager
    : IRevisionManager
  {
    #region Fields
    private int _revision;
    private readonly TextFieldValue _textField;
    #endregion Fields

    #region Class Live Cycles
    public RevisionManager(TextFieldValue textField)
    {
      _textField = textField;
      _revision = textField.Revision;
    }
    #endregion Class Live Cycles

    #region Properties
    private bool IsActual => _revision == _textField.Revision;
    #endregion Properties

    #region Methods
    public void CheckRevision(string methodSignature)
    {
      if (!IsActual)
        throw new ScriptRuleException(new NotSupportedException(App_GlobalResources.Rules.ScriptCharParamsNotActual), methodSignature);
    }

    public void IncrementRevision()
    {
      _revision++;
    }
    #endregion Methods
  }
}
