/*
 * Exposes rows of the "battlepower" dataset in the shared LuaDatabase as read-only objects, each
 * holding fifteen integer columns and keyed by an integer id. Get first checks the static
 * m_idCache. On a miss it pushes the row onto the Lua stack and converts it with ReadOne, while
 * CacheAll fills the same cache from every row in one pass. GetKeys keeps its own lazily fetched
 * id list, and ClearCache and Reload drop both the cache and that list so later calls read the
 * dataset again. The static constructor tries to load the dataset the first time the type is used.
 */
namespace Database
{
    using Common;
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class Battlepower
    {
        private int m_id;
        private int m_equipaddpower;
        private int m_equipbasepower;
        private int m_equipintpower;
        private int m_fashion;
        private int m_gempower;
        private int m_godpower;
        private int m_LegionSkills;
        private int m_petequippower;
        private int m_petlvpower;
        private int m_playerlvpower;
        private int m_sqpower;
        private int m_sqskillpower;
        private int m_talentpower1;
        private int m_talentpower2;
        private int m_wingpower;
        private const string DBName = "battlepower";
        /// <summary>
        /// Shared by Get, CacheAll and idCacheData. Entries stay until ClearCache, Reload or
        /// CacheAll runs, so every Get for the same id in between returns the same instance.
        /// </summary>
        private static Common.Collections.Generic.Lit.Dictionary<int, Battlepower> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Battlepower>();
        /// <summary>
        /// Null means the id list has not been fetched yet. GetKeys fills it on demand and
        /// ClearCache sets it back to null.
        /// </summary>
        private static List<int> m_ids = null;

        /// <summary>
        /// Runs once, before the first use of the type. Only a successful Load is recorded through
        /// DBLoadedItems.MarkAutoLoaded; when Load returns false nothing else happens here.
        /// </summary>
        static Battlepower()
        {
            if (LuaDatabase.sharedInstance.Load("battlepower"))
            {
                DBLoadedItems.MarkAutoLoaded("battlepower", typeof(Database.Battlepower));
            }
        }

        public Battlepower()
        {
        }

        public static int CacheAll()
        {
            // Because the cache is emptied first, objects fetched earlier by Get are replaced by
            // new instances rather than kept alongside them.
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState luaState = sharedInstance.GetLuaState();
            // The stack top is saved so the finally block can discard the pushed dataset and
            // anything the iteration left behind, even when ReadOne or the callback throws.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("battlepower");
                LuaDatabase.LuaTable_iForEach(luaState, delegate(ILuaState _L, int id) {
                    // Index -1 is the top of the Lua stack, which the callback reads as the row
                    // being visited. Each query is disposed before the next row is handled.
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        Database.Battlepower battlepower = ReadOne(query, id);
                        // Rows that are not tables make ReadOne return null and are skipped, so
                        // the returned count can be lower than the number of entries visited.
                        if (battlepower != null)
                        {
                            m_idCache.Add(id, battlepower);
                        }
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
        /// Nothing is removed from the cache here whatever force is, so the result is 0.
        /// </summary>
        public static int Sweep(bool force = false)
        {
            return 0;
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load("battlepower");
        }

        public static Database.Battlepower Get(int id)
        {
            // Id 0 is answered with null without touching the cache or the Lua state.
            if (id == 0)
            {
                return null;
            }
            Database.Battlepower battlepower = null;
            if (m_idCache.TryGetValue(id, out battlepower))
            {
                return battlepower;
            }
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            // PushDatasetValue leaves the looked-up value on the Lua stack and returns its index,
            // which the non-table branch below removes.
            int index = sharedInstance.PushDatasetValue("battlepower", id);
            ILuaState luaState = sharedInstance.GetLuaState();
            if (!luaState.IsTable(index))
            {
                // Removing the pushed value keeps the stack balanced. A missing id is not cached,
                // so asking for it again repeats this lookup.
                luaState.Remove(index);
                return null;
            }
            using (LuaDatabase.Query query = sharedInstance.CreateQuery(index))
            {
                battlepower = ReadOne(query, id);
                if (battlepower != null)
                {
                    m_idCache.Add(id, battlepower);
                    return battlepower;
                }
            }
            return null;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                // The sort and pred of the first call after a clear are the ones passed to
                // GetDatasetIKeys. Later calls reuse that list whatever they pass.
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("battlepower", sort, pred);
            }
            // Without sort, the cached list itself is returned, so a caller that changes its items
            // changes what later calls see.
            List<int> list = m_ids;
            // Sorting works on a copy so the shared list keeps its order. For example, with m_ids
            // holding [5, 2, 9], GetKeys(true) returns [2, 5, 9] and m_ids stays [5, 2, 9].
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
                }
                else
                {
                    list.Sort(pred);
                }
            }
            return list;
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded("battlepower");
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load("battlepower");
        }

        public static bool Reload()
        {
            // The cache is cleared after the reload even when it reports failure, so no object
            // built before the reload is returned afterwards.
            bool f = LuaDatabase.sharedInstance.Reload("battlepower");
            ClearCache();
            return f;
        }

        private static Database.Battlepower ReadOne(LuaDatabase.Query q, int id)
        {
            // A non-table value yields null, which Get and CacheAll treat as a missing row and do
            // not cache.
            if (!q.IsTable())
            {
                return null;
            }
            // Each key string must match the dataset column name exactly, including case as in
            // "LegionSkills". The id comes from the caller, not from the row.
            return new Database.Battlepower { m_id = id, m_equipaddpower = q.RawGetInt("equipaddpower"), m_equipbasepower = q.RawGetInt("equipbasepower"), m_equipintpower = q.RawGetInt("equipintpower"), m_fashion = q.RawGetInt("fashion"), m_gempower = q.RawGetInt("gempower"), m_godpower = q.RawGetInt("godpower"), m_LegionSkills = q.RawGetInt("LegionSkills"), m_petequippower = q.RawGetInt("petequippower"), m_petlvpower = q.RawGetInt("petlvpower"), m_playerlvpower = q.RawGetInt("playerlvpower"), m_sqpower = q.RawGetInt("sqpower"), m_sqskillpower = q.RawGetInt("sqskillpower"), m_talentpower1 = q.RawGetInt("talentpower1"), m_talentpower2 = q.RawGetInt("talentpower2"), m_wingpower = q.RawGetInt("wingpower") };
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload("battlepower");
        }

        public static void Touch()
        {
        }

        public int equipaddpower
        {
            get
            {
                return this.m_equipaddpower;
            }
        }

        public int equipbasepower
        {
            get
            {
                return this.m_equipbasepower;
            }
        }

        public int equipintpower
        {
            get
            {
                return this.m_equipintpower;
            }
        }

        public int fashion
        {
            get
            {
                return this.m_fashion;
            }
        }

        public int gempower
        {
            get
            {
                return this.m_gempower;
            }
        }

        public int godpower
        {
            get
            {
                return this.m_godpower;
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public int LegionSkills
        {
            get
            {
                return this.m_LegionSkills;
            }
        }

        public static string DbName
        {
            get
            {
                return "battlepower";
            }
        }

        /// <summary>
        /// Returns the live cache, not a copy. Entries added or removed through it decide what Get
        /// returns or looks up again.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Database.Battlepower> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }

        public int petequippower
        {
            get
            {
                return this.m_petequippower;
            }
        }

        public int petlvpower
        {
            get
            {
                return this.m_petlvpower;
            }
        }

        public int playerlvpower
        {
            get
            {
                return this.m_playerlvpower;
            }
        }

        public int sqpower
        {
            get
            {
                return this.m_sqpower;
            }
        }

        public int sqskillpower
        {
            get
            {
                return this.m_sqskillpower;
            }
        }

        public int talentpower1
        {
            get
            {
                return this.m_talentpower1;
            }
        }

        public int talentpower2
        {
            get
            {
                return this.m_talentpower2;
            }
        }

        public int wingpower
        {
            get
            {
                return this.m_wingpower;
            }
        }
    }
}
