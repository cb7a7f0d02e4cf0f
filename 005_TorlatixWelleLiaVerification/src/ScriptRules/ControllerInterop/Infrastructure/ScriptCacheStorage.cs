using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  /// <summary>
  /// Values read from the servers during one script run, kept by key for the rest of the run.
  /// </summary>
  public class ScriptCacheStorage<TKey, TValue>
    : IScriptCacheStorage<TKey, TValue>
  {
    private readonly Dictionary<TKey, TValue> _items = new Dictionary<TKey, TValue>();

    public TValue this[TKey key] => _items[key];

    public void Add(TKey key, TValue value)
    {
      _items.Add(key, value);
    }

    public bool ContainsKey(TKey key)
    {
      return _items.ContainsKey(key);
    }
  }
}
