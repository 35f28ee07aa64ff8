/*
 * Gives typed, cached access to the rows of the Lua dataset "cost", which is loaded when the type
 * is first touched. ReadOne turns a table-valued row into an instance holding ten integer fields
 * plus its id, with no hooks for table-valued fields. Get reads single rows on demand and CacheAll
 * reads the whole dataset. Both store into a static id cache, which ClearCache and Reload empty
 * along with the key list that GetKeys keeps.
 */
namespace Database
{
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class Cost
    {
        private const string DBName = "cost";
        private int m_id;
        private int m_bind_diamond;
        private int m_buy_reset;
        private int m_coinUseCode;
        private int m_diamond;
        private int m_InternalPurchase;
        private int m_itemid;
        private int m_ItemSourceCode;
        private int m_limit_buy;
        private int m_number;
        private int m_use_integral;
        /// <summary>
        /// Set on the first GetKeys call and reset to null by ClearCache.
        /// </summary>
        private static List<int> m_ids = null;
        /// <summary>
        /// Maps id to instance; Get and CacheAll fill it, and idCacheData exposes it live.
        /// </summary>
        private static Common.Collections.Generic.Lit.Dictionary<int, Cost> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Cost>();

        /// <summary>
        /// Runs before the first use of any static member. The dataset loads then, and a successful
        /// load is marked as automatic.
        /// </summary>
        static Cost()
        {
            if (LuaDatabase.sharedInstance.Load("cost"))
            {
                DBLoadedItems.MarkAutoLoaded("cost", typeof(Cost));
            }
        }

        /// <summary>
        /// Has no body; calling it only forces the static constructor to have run.
        /// </summary>
        public static void Touch()
        {
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load("cost");
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load("cost");
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded("cost");
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload("cost");
        }

        /// <summary>
        /// The cache is cleared after reloading so that Get reads the new data.
        /// </summary>
        public static bool Reload()
        {
            bool flag = LuaDatabase.sharedInstance.Reload("cost");
            ClearCache();
            return flag;
        }

        /// <summary>
        /// Empties the cache, walks every row of the dataset and caches each table-valued one, then
        /// returns the cache size.
        /// </summary>
        public static int CacheAll()
        {
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState luaState = sharedInstance.GetLuaState();
            // Saved so the finally block can restore the stack whether or not a row read throws.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("cost");
                LuaDatabase.LuaTable_iForEach(luaState, delegate (ILuaState _L, int id) {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        Cost cost = ReadOne(query, id);
                        if (cost != null)
                        {
                            m_idCache.Add(id, cost);
                        }
                        return;
                    }
                });
            }
            finally
            {
                sharedInstance.SetLuaTop(luaTop);
            }
            return m_idCache.Count;
        }

        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }

        /// <summary>
        /// Evicts nothing and always returns 0.
        /// </summary>
        public static int Sweep(bool force = false)
        {
            return 0;
        }

        /// <summary>
        /// The first call fetches the key list and keeps it. With sort, a copy is sorted (cached
        /// 12, 4, 8 gives 4, 8, 12, or the order pred decides when given); without sort, the cached
        /// list itself is returned.
        /// </summary>
        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("cost", sort, pred);
            }
            List<int> list = m_ids;
            if (sort)
            {
                int count = m_ids.Count;
                list = new List<int>(count);
                for (int i = 0; i < count; i++)
                {
                    list.Add(m_ids[i]);
                }
                if (pred == null)
                {
                    list.Sort();
                    return list;
                }
                list.Sort(pred);
            }
            return list;
        }

        /// <summary>
        /// A non-table value gives null; otherwise every field is read straight from the row.
        /// </summary>
        private static Cost ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
            {
                return null;
            }
            return new Cost { m_id = id, m_bind_diamond = q.RawGetInt("bind_diamond"), m_buy_reset = q.RawGetInt("buy_reset"), m_coinUseCode = q.RawGetInt("coinUseCode"), m_diamond = q.RawGetInt("diamond"), m_InternalPurchase = q.RawGetInt("InternalPurchase"), m_itemid = q.RawGetInt("itemid"), m_ItemSourceCode = q.RawGetInt("ItemSourceCode"), m_limit_buy = q.RawGetInt("limit_buy"), m_number = q.RawGetInt("number"), m_use_integral = q.RawGetInt("use_integral") };
        }

        /// <summary>
        /// An id of 0 gives null at once and a cache hit returns the stored instance. Otherwise the
        /// row is pushed, read if it is a table, and cached.
        /// </summary>
        public static Cost Get(int id)
        {
            if (id != 0)
            {
                Cost cost;
                LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
                if (m_idCache.TryGetValue(id, out cost))
                {
                    return cost;
                }
                int item = sharedInstance.PushDatasetValue("cost", id);
                ILuaState luaState = sharedInstance.GetLuaState();
                if (luaState.IsTable(item))
                {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(item))
                    {
                        cost = ReadOne(query, id);
                        if (cost != null)
                        {
                            m_idCache.Add(id, cost);
                            return cost;
                        }
                    }
                    return null;
                }
                // Pops the non-table value just pushed. The miss is not cached, so a repeat call
                // reads the dataset again.
                luaState.Remove(item);
            }
            return null;
        }

        public static string DbName
        {
            get
            {
                return "cost";
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public int bind_diamond
        {
            get
            {
                return this.m_bind_diamond;
            }
        }

        public int buy_reset
        {
            get
            {
                return this.m_buy_reset;
            }
        }

        public int coinUseCode
        {
            get
            {
                return this.m_coinUseCode;
            }
        }

        public int diamond
        {
            get
            {
                return this.m_diamond;
            }
        }

        /// <summary>
        /// The live cache dictionary; changes to it affect what Get returns.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Cost> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }

        public int InternalPurchase
        {
            get
            {
                return this.m_InternalPurchase;
            }
        }

        public int itemid
        {
            get
            {
                return this.m_itemid;
            }
        }

        public int ItemSourceCode
        {
            get
            {
                return this.m_ItemSourceCode;
            }
        }

        public int limit_buy
        {
            get
            {
                return this.m_limit_buy;
            }
        }

        public int number
        {
            get
            {
                return this.m_number;
            }
        }

        public int use_integral
        {
            get
            {
                return this.m_use_integral;
            }
        }
    }
}
