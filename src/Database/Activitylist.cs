/*
 * Maps each row of the "activitylist" Lua dataset, a name plus eight integer amounts, to an
 * Activitylist object keyed by integer id. The static constructor loads the dataset on the type's
 * first use. Get serves rows from a DataCacheLit cache and reads the dataset on a miss, CacheAll
 * fills the cache for all rows, and GetKeys keeps a separate key list. Sweep passes the force flag
 * on to the cache's own Sweep and returns its result. ClearCache, which Reload calls, empties both
 * the cache and the key list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database
{
    public class Activitylist
    {
        const string DBName = "activitylist";
        int m_id;

        int m_diamond;  // 星钻数量
        int m_exp;  // 经验数量
        int m_gem;  // 红宝石数量
        int m_goddess;  // 女神功勋数量
        int m_gold;  // 金币数量
        int m_honour;  // 荣耀数量
        string m_name = string.Empty;  // 活动名称
        int m_pet;  // 宠物功勋数量
        int m_strengthen;  // 强化石数量


		static List<int> m_ids = null;
        /// <summary>
        /// Row objects by id, kept in a DataCacheLit so Sweep can act on them. Get and CacheAll
        /// fill it and ClearCache empties it.
        /// </summary>
        static Common.DataCacheLit<int, Activitylist> m_idCache = new Common.DataCacheLit<int, Activitylist>();

		/// <summary>
		/// Runs once before the type's first use, so calling Touch loads the dataset; a successful
		/// load is recorded through MarkAutoLoaded.
		/// </summary>
		static Activitylist()
        {
            if (LuaDatabase.sharedInstance.Load(Activitylist.DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Activitylist));
        }

        public int id { get{ return m_id; } }
        public int diamond { get{ return m_diamond; } }
        public int exp { get{ return m_exp; } }
        public int gem { get{ return m_gem; } }
        public int goddess { get{ return m_goddess; } }
        public int gold { get{ return m_gold; } }
        public int honour { get{ return m_honour; } }
        public string name { get{ return m_name; } }
        public int pet { get{ return m_pet; } }
        public int strengthen { get{ return m_strengthen; } }
        public static string DbName { get{ return DBName; } }
        public static Common.DataCacheLit<int, Activitylist> idCacheData { get { return m_idCache; } }

        // 触碰声明保证静态化
        public static void Touch()
        {
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load(Activitylist.DBName);
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load(Activitylist.DBName);
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded(Activitylist.DBName);
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload(Activitylist.DBName);
        }

        public static bool Reload()
        {
            // Clearing after the reload makes later lookups read the reloaded rows.
            bool rtn = LuaDatabase.sharedInstance.Reload(Activitylist.DBName);
            Activitylist.ClearCache();
            return rtn;
        }

        public static int CacheAll()
        {
            // The cache is emptied first, so the pass starts from nothing.
            Activitylist.ClearCache();
            LuaDatabase db = LuaDatabase.sharedInstance;
            ILuaState L = db.GetLuaState();

            // The saved top is restored in finally, so the dataset pushed below is popped even if
            // a read throws.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(Activitylist.DBName);
                LuaDatabase.LuaTable_iForEach(
                    L,
                    (ILuaState _L, int id) =>
            {
                // The query reads the value on top of the stack for the id the iteration is
                // visiting.
                using (LuaDatabase.Query q = db.CreateQuery(-1))
                {
                    Activitylist tbl = Activitylist.ReadOne(q, id);
                    if (tbl != null)
                        Activitylist.m_idCache.Add(id, tbl);
                }
            }
                );
            }
            finally
            {
                db.SetLuaTop(top);
            }

            // Rows that were not tables are not counted.
            return Activitylist.m_idCache.Count;
        }

        public static void ClearCache()
        {
            Activitylist.m_idCache.Clear();
            Activitylist.m_ids = null;
        }

        public static int Sweep(bool force = false)
        {
            // The return value is whatever the cache's Sweep reports for the given force flag.
            return Activitylist.m_idCache.Sweep(force);
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            // The keys are fetched once; sort and pred only shape that first fetch.
            if (Activitylist.m_ids == null)
            {
                Activitylist.m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(Activitylist.DBName, sort, pred);
            }

            List<int> ids;
            // Sorting happens on a copy, e.g. cached [4, 1, 3] returns [1, 3, 4] and the cached
            // list is unchanged.
            if (sort)
            {
                int Count = Activitylist.m_ids.Count;
                ids = new List<int>(Count);
                for (int i = 0; i < Count; ++i)
                {
                    ids.Add(Activitylist.m_ids[i]);
                }
                if (pred == null)
                    ids.Sort();
                else
                    ids.Sort(pred);
            }
            else
            {
                // The cached list itself is returned, so changes by the caller carry over to later
                // calls.
                ids = Activitylist.m_ids;
            }

            return ids;
        }


        static Activitylist ReadOne(LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                // Every column is copied in one object initializer; only name goes through
                // DecodeFromUtf8.
                return new Activitylist()
                {
                    m_id = id,
                    m_diamond = q.RawGetInt("diamond"),
                    m_exp = q.RawGetInt("exp"),
                    m_gem = q.RawGetInt("gem"),
                    m_goddess = q.RawGetInt("goddess"),
                    m_gold = q.RawGetInt("gold"),
                    m_honour = q.RawGetInt("honour"),
                    m_name = Dataset.DecodeFromUtf8(q.RawGetString("name")),
                    m_pet = q.RawGetInt("pet"),
                    m_strengthen = q.RawGetInt("strengthen"),
                };
            }
            // A non-table row value yields null.
            return null;
        }

        public static Activitylist Get(int id)
        {
            // Id 0 is never looked up.
            if (id == 0)
                return null;

            Activitylist tbl = null;
            // A hit returns the cached object without touching the Lua stack.
            if (Activitylist.m_idCache.TryGetValue(id, out tbl, true))
            {
                return tbl;
            }

            var db = LuaDatabase.sharedInstance;
            // A non-table value is removed from the stack and null is returned without caching.
            int sp = db.PushDatasetValue(Activitylist.DBName, id);
            var L = db.GetLuaState();
            if (!L.IsTable(sp))
            {
                L.Remove(sp);
                return null;
            }

            using (LuaDatabase.Query q = db.CreateQuery(sp))
            {
                tbl = Activitylist.ReadOne(q, id);
                if (tbl != null)
                {
                    // Only rows read as tables are cached; missing ids go back to the dataset on
                    // each call.
                    m_idCache.Add(id, tbl);
                    return tbl;
                }
            }

            return null;
        }
    }

}
