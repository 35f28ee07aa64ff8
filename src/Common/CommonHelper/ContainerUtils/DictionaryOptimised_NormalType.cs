using System;
using System.Collections.Generic;

namespace Common.CommonHelper.ContainerUtils
{
    // A dictionary that also keeps its keys in a list, in the order they came, so it can be walked
    // and pruned each frame without allocating; keys, values and the list go through Add, Remove
    // and Clear of this class.
    public class DictionaryOptimised_NormalType<K, V> : Dictionary<K, V>
    {
        public List<K> keys = new List<K>();

        public Dictionary<K, V> values { get { return this; } }

        public new void Add(K key, V value)
        {
            base.Add(key, value);
            keys.Add(key);
        }

        public new bool Remove(K key)
        {
            if (!base.Remove(key))
            {
                return false;
            }
            keys.Remove(key);
            return true;
        }

        // Removes every entry for which pred is true.
        public void Remove(Func<K, V, bool> pred)
        {
            for (int i = 0; i < keys.Count; )
            {
                K key = keys[i];
                if (pred(key, this[key]))
                {
                    base.Remove(key);
                    keys.RemoveAt(i);
                }
                else
                {
                    ++i;
                }
            }
        }

        public void RemoveAt(int index)
        {
            if (index < 0 || index >= keys.Count)
            {
                return;
            }
            base.Remove(keys[index]);
            keys.RemoveAt(index);
        }

        public new void Clear()
        {
            base.Clear();
            keys.Clear();
        }

        public void ForEach(Action<K, V> action)
        {
            for (int i = 0; i < keys.Count; ++i)
            {
                action(keys[i], this[keys[i]]);
            }
        }

        // Walks the entries until func is true.
        public void ForEach(Func<K, V, bool> func)
        {
            for (int i = 0; i < keys.Count; ++i)
            {
                if (func(keys[i], this[keys[i]]))
                {
                    return;
                }
            }
        }

        // The index of the first key that equals key by match; -1 when none does.
        public int GetKeyIndex(Func<K, K, bool> match, K key)
        {
            for (int i = 0; i < keys.Count; ++i)
            {
                if (match(keys[i], key))
                {
                    return i;
                }
            }
            return -1;
        }

        public bool TryGetElement(int index, ref V value)
        {
            if (index < 0 || index >= keys.Count)
            {
                return false;
            }
            value = this[keys[index]];
            return true;
        }
    }
}
