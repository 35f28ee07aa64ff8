/*
 * Holds the elements of one Lua array as boxed Values and reads them back by type with lenient
 * conversions: an index out of range or a value of the wrong kind yields 0, false, null or default
 * instead of throwing.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A Lua array copied out of a dataset row (Dataset.ReadLuaArray). Index 0 is Lua's [1].
    /// </summary>
    public class DataTable
    {
        /// <summary>
        /// One element: a number, boolean, string or nested DataTable.
        /// </summary>
        public class Value
        {
            object m_value;

            public Value(object value)
            {
                m_value = value;
            }

            public int ToInteger()
            {
                // The cast truncates toward zero: 2.9 gives 2, -2.9 gives -2.
                return (int)ToNumber();
            }

            public double ToNumber()
            {
                // Only a boxed double counts as a number; any other kind reads as 0.
                if (m_value is double)
                {
                    return (double)m_value;
                }
                return 0;
            }

            public bool ToBoolean()
            {
                if (m_value is bool)
                {
                    return (bool)m_value;
                }
                // Data sheets write flags as 0/1.
                if (m_value is double)
                {
                    return (double)m_value != 0;
                }
                return false;
            }

            public DataTable ToTable()
            {
                return m_value as DataTable;
            }

            public string ToStr()
            {
                return m_value as string;
            }
        }

        List<Value> m_values = new List<Value>();

        internal void Add(Value value)
        {
            m_values.Add(value);
        }

        public int GetArrayCount()
        {
            return m_values.Count;
        }

        public Value GetValue(int index)
        {
            // Out-of-range indexes give null, which GetInteger, GetTable and Get turn into 0, null
            // or default.
            if (index < 0 || index >= m_values.Count)
            {
                return null;
            }
            return m_values[index];
        }

        public int GetInteger(int index)
        {
            var v = GetValue(index);
            return v == null ? 0 : v.ToInteger();
        }

        public DataTable GetTable(int index)
        {
            var v = GetValue(index);
            return v == null ? null : v.ToTable();
        }

        public T Get<T>(int index)
        {
            var v = GetValue(index);
            if (v == null)
            {
                return default(T);
            }

            // The converter is picked by T; any T other than int, float or string goes through
            // ToTable, so Get<bool> or Get<double> gets a table or null and returns default.
            object o;
            if (typeof(T) == typeof(int))
            {
                o = v.ToInteger();
            }
            else if (typeof(T) == typeof(float))
            {
                o = (float)v.ToNumber();
            }
            else if (typeof(T) == typeof(string))
            {
                o = v.ToStr();
            }
            else
            {
                o = v.ToTable();
            }
            // The is check turns a null from ToStr or ToTable, or a mismatched type, into
            // default(T) instead of a failed cast.
            return o is T ? (T)o : default(T);
        }
    }
}
