/*
 * Reads the fashion dataset from the Lua database into records that are cached by id. The static
 * constructor loads the dataset when the type is first used. Get reads and caches one row on
 * demand, CacheAll reads and caches every row in one pass, and GetKeys lists the ids. Reload and
 * ClearCache empty both caches. The per-career fields are kept as raw DataTables, so picking a
 * career's entry is left to the caller.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One row of the fashion table, keyed by fashion id: its slot type, quality and where it is
    /// got; icon and name hold one entry per career (career 1 first), props one list of
    /// {battle prop id, value, is rate} per career.
    /// </summary>
    public class Fashion
    {
        const string DBName = "fashion";

        int m_id;
        int m_type;
        int m_quality;
        string m_origin;
        /// <summary>
        /// Icon, name and props stay raw DataTables and are not unpacked into typed arrays.
        /// </summary>
        DataTable m_icon;
        DataTable m_name;
        DataTable m_props;

        /// <summary>
        /// Fashion ids in dataset order; null until GetKeys first runs.
        /// </summary>
        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, Fashion> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Fashion>();

        static Fashion()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Fashion));
        }

        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            // Clearing after the reload makes later Get calls read the new rows.
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            // The cache is emptied first, so the Add below cannot hit an id already stored by Get.
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            // The finally block restores this stack height, dropping the dataset even if a row
            // throws.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        // Rows that are not tables give null and are skipped.
                        Fashion rec = ReadOne(q, id);
                        if (rec != null)
                            m_idCache.Add(id, rec);
                    }
                });
            }
            finally
            {
                db.SetLuaTop(top);
            }
            return m_idCache.Count;
        }

        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }

        // The unsorted list is the cached one; sort gives a sorted copy.
        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, false, null);

            // Without sort, the returned list is the cache itself.
            var ret = m_ids;
            if (sort)
            {
                ret = new List<int>(m_ids);
                if (pred == null)
                    ret.Sort();
                else
                    ret.Sort(pred);
            }
            return ret;
        }

        // Id 0 is never a row.
        public static Fashion Get(int id)
        {
            if (id == 0)
                return null;

            Fashion rec = null;
            if (m_idCache.TryGetValue(id, out rec))
                return rec;

            var db = LuaDatabase.sharedInstance;
            int index = db.PushDatasetValue(DBName, id);
            var L = db.GetLuaState();
            // A missing id is not cached, so each request for it repeats the lookup.
            if (!L.IsTable(index))
            {
                L.Remove(index); // remove invalid value from Lua stack
                return null;
            }
            using (LuaDatabase.Query q = db.CreateQuery(index))
            {
                rec = ReadOne(q, id);
                if (rec != null)
                {
                    m_idCache.Add(id, rec);
                    return rec;
                }
            }
            return null;
        }

        static Fashion ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new Fashion();
            rec.m_id = id;
            rec.m_type = q.RawGetInt("type");
            rec.m_quality = q.RawGetInt("quality");
            // DecodeFromUtf8 returns its argument unchanged, so origin is the string exactly as
            // read.
            rec.m_origin = Dataset.DecodeFromUtf8(q.RawGetString("origin"));
            // Each of these is null when its field is absent or is not a table.
            rec.m_icon = Dataset.LoadArray("icon", q);
            rec.m_name = Dataset.LoadArray("name", q);
            rec.m_props = Dataset.LoadArray("props", q);
            return rec;
        }

        public int id { get { return m_id; } }
        public int type { get { return m_type; } }
        public int quality { get { return m_quality; } }
        public string origin { get { return m_origin; } }
        public DataTable icon { get { return m_icon; } }
        public DataTable name { get { return m_name; } }
        public DataTable props { get { return m_props; } }
    }
}
