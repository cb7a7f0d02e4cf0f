/*
 * In-memory cache built on ConcurrentDictionary, with two layers: named storages that each hold
 * keyed entries, and single values keyed only by name. Values are kept as object and cast back to
 * T on read. Reading with a type other than the one written throws InvalidCastException, while a
 * missing name or key yields default(T).
 */
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using System.Collections.Concurrent;

namespace Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers
{
  public class CacheStorage : ICacheStorage
  {
    private readonly ConcurrentDictionary<string, ConcurrentDictionary<string, object>> _cacheStorage;
    private readonly ConcurrentDictionary<string, object> _singleCacheStorage;

    public CacheStorage()
    {
      _cacheStorage = new ConcurrentDictionary<string, ConcurrentDictionary<string, object>>();
      _singleCacheStorage = new ConcurrentDictionary<string, object>();
    }
    public void AddOrUpdateStorageEntity<T>(string storageName, string key, T value)
    {
      // A new inner dictionary is allocated on every call but kept only when the storage name is
      // new.
      var storage =
        _cacheStorage.GetOrAdd(storageName, new ConcurrentDictionary<string, object>());
      storage.AddOrUpdate(key, value, (s, o) => value);
    }

    public T GetStorageEntity<T>(string storageName, string key)
    {
      if (_cacheStorage.TryGetValue(storageName, out var storage))
      {
        if (storage.TryGetValue(key, out object value))
        {
          return (T)value;
        }
      }

      return default(T);
    }

    public void RemoveStorageEntity(string storageName, string key)
    {
      // Removing from an unknown storage or an absent key does nothing, and an emptied storage
      // itself stays in place.
      if (_cacheStorage.TryGetValue(storageName, out var storage))
      {
        storage.TryRemove(key, out _);
      }
    }

    public void AddOrUpdateSingleStorageEntity<T>(string storageName, T value)
    {
      _singleCacheStorage.AddOrUpdate(storageName, value, (s, o) => value);
    }

    public T GetSingleStorageEntity<T>(string storageName)
    {
      if (!_singleCacheStorage.TryGetValue(storageName, out var value))
      {
        return default(T);
      }

      return (T)value;
    }

    public void RemoveSingleStorageEntity(string storageName)
    {
      _singleCacheStorage.TryRemove(storageName, out _);
    }
  }
}
