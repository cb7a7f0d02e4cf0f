/*
 * Keeps a bounded number of disposable values and evicts and disposes the least recently used one
 * when an Add pushes the count past the limit. A dictionary maps each key to its node in a linked
 * list ordered from most to least recently used; reading or adding puts the node at the front, so
 * the tail is always the next to go. Every public member except Dispose runs under one lock.
 */
using System;
using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.ScriptRules
{
    public class LruCache<TKey, TValue>: IDisposable where TValue:IDisposable
    {
        private readonly int _maxSize;
        private readonly Dictionary<TKey, LinkedListNode<CacheItem>> _dictionary = new Dictionary<TKey, LinkedListNode<CacheItem>>();
        private readonly LinkedList<CacheItem> _linkedList = new LinkedList<CacheItem>();
        private readonly object _lock = new object();
        public LruCache(int maxSize)
        {
            _maxSize = maxSize;
        }

        public LruCache() : this(100) {}

        public TValue this[TKey key]
        {
            get
            {
                lock (_lock)
                {
                    if (!_dictionary.ContainsKey(key)) throw new KeyNotFoundException();
                    var node = _dictionary[key];
                    // Reading moves the node to the front, which is what marks it as most recently
                    // used; ContainsKey does not.
                    _linkedList.Remove(node);
                    _linkedList.AddFirst(node);
                    return node.Value.Value;
                }
            }
        }

        public void Remove(TKey key)
        {
            lock (_lock)
            {

                if (!_dictionary.ContainsKey(key)) throw new KeyNotFoundException();
                var node = _dictionary[key];
                _linkedList.Remove(node);
                _dictionary.Remove(key);
                // Removing disposes the value, so a caller must not keep using it afterwards.
                node.Value.Value.Dispose();
            }
        }

        public bool ContainsKey(TKey key)
        {
            lock (_lock)
            {
                return _dictionary.ContainsKey(key);
            }
        }

        public void Add(TKey key, TValue value)
        {
            lock (_lock)
            {
                if (_dictionary.ContainsKey(key)) throw new ArgumentException("Key already exists");
                var node = new LinkedListNode<CacheItem>(new CacheItem { Key = key, Value = value });
                _linkedList.AddFirst(node);
                _dictionary.Add(key, node);
                // Eviction runs after the new item is added: with maxSize 2, a third Add briefly
                // holds 3 entries, then drops and disposes the tail; with maxSize 0 the item just
                // added is itself disposed.
                if (_dictionary.Count <= _maxSize) return;
                var lastNode = _linkedList.Last;
                _linkedList.RemoveLast();
                _dictionary.Remove(lastNode.Value.Key);
                lastNode.Value.Value.Dispose();
            }
        }

        public void Dispose()
        {
            foreach (var cacheItem in _linkedList)
            {
                cacheItem.Value.Dispose();
            }
        }

        private class CacheItem
        {
            public TKey Key { get; set; }
            public TValue Value { get; set; }
        }

    }
}
