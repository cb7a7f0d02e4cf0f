/*
 * Finds a cache key for an object by handing it to the provider registered for the object's exact
 * runtime type. When two providers claim the same type, the first one in the collection wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
  public class CacheKeyProxyService : ICacheKeyService
  {
    private readonly IDictionary<Type, ICacheKeyProvider> _providers = new Dictionary<Type, ICacheKeyProvider>();

    public CacheKeyProxyService(ICollection<ICacheKeyProvider> providers)
    {
      _providers = providers.GroupBy(n => n.GetCachedType(), (key, group) => new { KeyType = key, Provider = group.First() })
                            .ToDictionary(n => n.KeyType, m => m.Provider);
    }

    public string GetKey<T>(T cachedObject)
    {
      // Looks up the runtime type, not T, so a subclass instance finds no provider unless one is
      // registered for that subclass; a null object or an unmatched type gives null.
      return cachedObject != null && _providers.TryGetValue(cachedObject.GetType(), out var provider) ? provider.GetKey(cachedObject) : null;
    }
  }
}
