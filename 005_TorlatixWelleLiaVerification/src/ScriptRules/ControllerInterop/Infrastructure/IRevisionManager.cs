namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  public interface IRevisionManager
  {
    /// <summary>
    /// Throws when the text value changed since the revision was taken.
    /// </summary>
    void CheckRevision(string methodSignature);

    void IncrementRevision();
  }
}
