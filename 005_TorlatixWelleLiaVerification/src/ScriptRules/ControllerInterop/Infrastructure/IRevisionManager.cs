/*
 * Declares checking the revision for a method signature and incrementing it.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  public interface IRevisionManager
  {
    void CheckRevision(string methodSignature);

    void IncrementRevision();
  }
}
