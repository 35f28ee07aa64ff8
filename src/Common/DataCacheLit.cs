/*
 * Caches rows with a touched flag for a two-pass sweep. Add and a touching lookup set the flag,
 * and each non-forced Sweep clears it on the entries it keeps, so an entry lives until a full
 * sweep interval passes without use.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Row cache that Sweep can trim: an entry neither added nor touched since the last sweep is
    /// dropped; a forced sweep drops all.
    /// </summary>
    public class DataCacheLit<TKey, TValue>
    {
        class Entry
        {
            public TValue value;
            public bool touched;
        }

        System.Collections.Generic.Dictionary<TKey, Entry> m_items = new System.Collections.Generic.Dictionary<TKey, Entry>();

        public int Count
        {
            get { return m_items.Count; }
        }

        public void Add(TKey key, TValue value)
        {
            m_items.Add(key, new Entry { value = value, touched = true });
        }

        public void Clear()
        {
            m_items.Clear();
        }

        /// <summary>
        /// A lookup without touch leaves the flag alone, so reading that way does not keep an entry
        /// alive.
        /// </summary>
        public bool TryGetValue(TKey key, out TValue value, bool touch = false)
        {
            Entry entry;
            if (m_items.TryGetValue(key, out entry))
            {
                if (touch)
                {
                    entry.touched = true;
                }
                value = entry.value;
                return true;
            }

            value = default(TValue);
            return false;
        }

        // Returns the number of entries dropped.
        public int Sweep(bool force)
        {
            if (force)
            {
                int count = m_items.Count;
                m_items.Clear();
                return count;
            }

            // Stale keys are gathered first because removing from the dictionary while enumerating
            // it would throw.
            var stale = new List<TKey>();
            foreach (var pair in m_items)
            {
                // Example: an entry added before a sweep survives it with its flag cleared; left
                // untouched until the next sweep, it is dropped there.
                if (pair.Value.touched)
                {
                    pair.Value.touched = false;
                }
                else
                {
                    stale.Add(pair.Key);
                }
            }

            for (int i = 0; i < stale.Count; ++i)
            {
                m_items.Remove(stale[i]);
            }

            return stale.Count;
        }
    }
}
