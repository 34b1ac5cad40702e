/*
 * Keeps a dictionary from each key to its node in a linked list ordered most recently used first.
 * Lookup, promotion and eviction then each touch only a few nodes instead of searching the list.
 * One lock guards both structures, which have to hold the same keys at every exit.
 */
using System;
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>
    /// A least-recently-used cache of a fixed capacity. A miss answers default(V); past the
    /// capacity the least recently used entry is dropped (and disposed when it is IDisposable).
    /// Safe to use from several threads.
    /// </summary>
    public class LRUCache<K, V>
    {
        private readonly int capacity;
        /// <summary>
        /// Each entry points into a node of the order list, so a hit can move its node without a
        /// search.
        /// </summary>
        private readonly Dictionary<K, LinkedListNode<KeyValuePair<K, V>>> map = new Dictionary<K, LinkedListNode<KeyValuePair<K, V>>>();
        private readonly LinkedList<KeyValuePair<K, V>> order = new LinkedList<KeyValuePair<K, V>>();
        private readonly object sync = new object();

        public LRUCache(int capacity)
        {
            this.capacity = capacity;
        }

        public V this[K key]
        {
            get
            {
                lock (sync)
                {
                    LinkedListNode<KeyValuePair<K, V>> node;
                    if (!map.TryGetValue(key, out node))
                        return default(V);
                    // A read also counts as use: the node moves to the front.
                    order.Remove(node);
                    order.AddFirst(node);
                    return node.Value.Value;
                }
            }
            set
            {
                lock (sync)
                {
                    LinkedListNode<KeyValuePair<K, V>> node;
                    // Overwriting a key removes and releases the old value before the new entry
                    // goes in front, so the count grows only for new keys.
                    if (map.TryGetValue(key, out node))
                    {
                        order.Remove(node);
                        Release(node.Value.Value);
                    }
                    map[key] = order.AddFirst(new KeyValuePair<K, V>(key, value));
                    // Eviction takes entries from the back. With capacity 2, setting a and b,
                    // reading a, then setting c drops b. With capacity 0 or less, each set drops
                    // the entry it has just added.
                    while (map.Count > capacity)
                    {
                        var last = order.Last;
                        order.RemoveLast();
                        map.Remove(last.Value.Key);
                        Release(last.Value.Value);
                    }
                }
            }
        }

        public void Purge()
        {
            lock (sync)
            {
                // Every value is released before both structures are emptied.
                foreach (var entry in order)
                    Release(entry.Value);
                order.Clear();
                map.Clear();
            }
        }

        private static void Release(V value)
        {
            var disposable = value as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
    }
}
