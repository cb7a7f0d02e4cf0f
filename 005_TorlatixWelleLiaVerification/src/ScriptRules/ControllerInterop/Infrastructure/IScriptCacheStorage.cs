/*
 * Declares a keyed store that offers lookup, addition and a presence check, with no removal.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  public interface IScriptCacheStorage<TKey, TValue>
  {
    TValue this[TKey key] { get; }

    void Add(TKey key, TValue value);

    bool ContainsKey(TKey key);
  }
}
