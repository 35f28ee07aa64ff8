/*
 * Reads rows of the Lua-backed "sweepingdrop" dataset into SweepingDrop records and caches them by
 * id. The static constructor loads the dataset on first use of the type; Get reads one row on a
 * cache miss and CacheAll reads them all, both through ReadOne, which sets cost_money and then
 * hands the record to the optional SweepingDropEx hooks. ClearCache empties the shared cache and
 * key list, and Reload calls it after reloading.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One row of the dungeon sweep table, keyed by map id.
    /// </summary>
    public class SweepingDrop
    {
        const string DBName = "sweepingdrop";

        int m_id;
        int m_cost_money;

        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, SweepingDrop> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, SweepingDrop>();

        static SweepingDrop()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(SweepingDrop));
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
            // The stack top saved above is restored in finally, so the pushed dataset is popped
            // even if a row read or a hook throws.
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    // Index -1 is the Lua stack top; a non-table value there gives no record and
                    // is skipped.
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        SweepingDrop rec = ReadOne(q, id);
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
            // The key list is built once and reused until ClearCache; with sort, e.g. kept keys 7,
            // 3 give a new list 3, 7.
            if (m_ids == null)
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, false, null);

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
        public static SweepingDrop Get(int id)
        {
            if (id == 0)
                return null;

            SweepingDrop rec = null;
            // A cache hit returns without touching the Lua stack.
            if (m_idCache.TryGetValue(id, out rec))
                return rec;

            var db = LuaDatabase.sharedInstance;
            int index = db.PushDatasetValue(DBName, id);
            var L = db.GetLuaState();
            // A missing id pushes a non-table value, which is removed so the stack height is
            // unchanged; nothing is cached, so the next call looks it up again.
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

        static SweepingDrop ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new SweepingDrop();
            rec.m_id = id;
            rec.m_cost_money = q.RawGetInt("cost_money");
            // Each hook is called only when set, in the order golden, purple, gold, with the new
            // record and the open query, before the record is cached.
            if (SweepingDropEx.onLoadComplexField_golden != null) SweepingDropEx.onLoadComplexField_golden(rec, q);
            if (SweepingDropEx.onLoadComplexField_purple != null) SweepingDropEx.onLoadComplexField_purple(rec, q);
            if (SweepingDropEx.onLoadComplexField_gold != null) SweepingDropEx.onLoadComplexField_gold(rec, q);
            return rec;
        }

        public int id { get { return m_id; } }
        public int cost_money { get { return m_cost_money; } }
    }
}
