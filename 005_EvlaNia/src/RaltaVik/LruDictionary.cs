/*
 * A size-bounded cache in which a dictionary gives lookup by key and a linked list orders entries
 * from least to most recently used. Add appends at the tail, a TryGetValue hit moves the entry to
 * the tail, and eviction removes from the head. Methods and Capacity lock on the instance, while
 * Count reads the list directly.
 */
using System.Collections.Generic;

namespace RaltaVik
{
    public class LruDictionary<TKey, TValue> {

        int m_Capacity;
        Dictionary<TKey, ListItem> m_Dictionary = new Dictionary<TKey, ListItem>();
        LinkedList<ListItem> m_List = new LinkedList<ListItem>();

        public LruDictionary(int capacity)
        {
            m_Capacity = capacity;
        }

        public int Capacity {
            get { lock (this) { return m_Capacity; } }
            // Lowering the capacity evicts immediately. AvoidOverflow leaves room for one more
            // entry, so capacity 3 trims to 2.
            set { lock (this) { m_Capacity = value; AvoidOverflow(); } }
        }

        public void Clear()
        {
            lock (this) {
                m_Dictionary = new Dictionary<TKey, ListItem>();
                m_List = new LinkedList<ListItem>();
            }
        }

        public int Count
        {
            get { return m_List.Count; }
        }

        public void Add(TKey key, TValue value)
        {
            lock (this) {
                // A capacity of zero or less makes Add do nothing. Eviction runs first so the new
                // entry fits, and Dictionary.Add throws on a key already present.
                if (0 < m_Capacity) {
                    AvoidOverflow();

                    var item = new ListItem(key, value);
                    m_Dictionary.Add(key, item);
                    m_List.AddLast(item);
                }
            }
        }

        void AvoidOverflow()
        {
            // Removes from the head until the count is below capacity. For example, capacity 2
            // holding 2 entries evicts one before an Add.
            while (0 < m_Dictionary.Count && m_Dictionary.Count >= m_Capacity) {
                m_Dictionary.Remove(m_List.First.Value.Key);
                m_List.RemoveFirst();
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (this) {
                ListItem item;
                if (!m_Dictionary.TryGetValue(key, out item)) {
                    value = default(TValue);
                    return false;
                }

                value = item.Value;
                m_List.Remove(item);
                m_List.AddLast(item);
                return true;
            }
        }

        public bool ContainsKey(TKey key)
        {
            lock (this) {
                return m_Dictionary.ContainsKey(key);
            }
        }

        class ListItem
        {
            public TKey Key { get; }
            public TValue Value { get; }

            public ListItem(TKey key, TValue value)
            {
                this.Key = key;
                this.Value = value;
            }
        }
    }
}
