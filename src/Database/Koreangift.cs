/*
 * Exposes the koreangift Lua dataset as Koreangift records that hold an id and the lv column. The
 * static constructor loads the dataset on first use of the type. Get reads and caches a single row
 * on demand, CacheAll clears and then fills the cache from every row, and GetKeys keeps its own id
 * list, built when first needed. Reload and ClearCache reset both the cache and that list.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One level gift, keyed by gift id; lv is the level that unlocks it.
    /// </summary>
    public class Koreangift
    {
        const string DBName = "koreangift";

        int m_id;
        int m_lv;

        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, Koreangift> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Koreangift>();

        static Koreangift()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Koreangift));
        }

        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        // Rows are added under the iteration's id, which ReadOne also stores in
                        // the record, so the cache key and the record id always agree.
                        Koreangift rec = ReadOne(q, id);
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
            // The key list is fetched only when it is unset. After the first call it stays until
            // ClearCache or Reload resets it, even while Get adds rows to the cache.
            if (m_ids == null)
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, false, null);

            var ret = m_ids;
            if (sort)
            {
                // Sorting works on a new copy: for stored keys 5, 2, 9 a sorted call returns 2, 5,
                // 9, while the cached list stays 5, 2, 9.
                ret = new List<int>(m_ids);
                if (pred == null)
                    ret.Sort();
                else
                    ret.Sort(pred);
            }
            return ret;
        }

        // Id 0 is never a row.
        public static Koreangift Get(int id)
        {
            if (id == 0)
                return null;

            Koreangift rec = null;
            if (m_idCache.TryGetValue(id, out rec))
                return rec;

            var db = LuaDatabase.sharedInstance;
            int index = db.PushDatasetValue(DBName, id);
            var L = db.GetLuaState();
            // Misses are not cached, so each lookup of an absent id pushes and checks the dataset
            // value again.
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

        static Koreangift ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new Koreangift();
            rec.m_id = id;
            rec.m_lv = q.RawGetInt("lv");
            return rec;
        }

        public int id { get { return m_id; } }
        public int lv { get { return m_lv; } }
    }
}
