/*
 * Gives typed, cached access to the rows of the Lua dataset "copymapScheduleSettle", which is
 * loaded when the type is first touched. Get and CacheAll build instances through ReadOne. ReadOne
 * copies the scalar fields and then runs the hooks set in CopymapScheduleSettleEx; the only one
 * set turns the row's "collect" list into key/value pairs. Instances are kept in a static id
 * cache, which ClearCache and Reload empty along with the cached key list.
 */
namespace Database
{
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class CopymapScheduleSettle
    {
        private const string DBName = "copymapScheduleSettle";
        /// <summary>
        /// The play_show value that means no show group; GetShowType passes over any field equal to
        /// it.
        /// </summary>
        private const int noShowType = 0;
        private int m_id;
        private int m_countdown;
        private int m_iskillall;
        private int m_play_show1;
        private int m_play_show2;
        private int m_task;
        /// <summary>
        /// Filled lazily by GetKeys and reset to null by ClearCache.
        /// </summary>
        private static List<int> m_ids = null;
        /// <summary>
        /// Maps id to instance. Get and CacheAll write it, ClearCache empties it, and idCacheData
        /// exposes it live.
        /// </summary>
        private static Common.Collections.Generic.Lit.Dictionary<int, CopymapScheduleSettle> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, CopymapScheduleSettle>();
        /// <summary>
        /// Starts empty for each instance and receives one pair per two-element entry of the row's
        /// "collect" list.
        /// </summary>
        public List<KeyValuePair<int, int>> m_lstCopyScheduleCollection = new List<KeyValuePair<int, int>>();

        /// <summary>
        /// Runs before the first use of any static member, so Touch alone loads the dataset; only a
        /// successful load is recorded.
        /// </summary>
        static CopymapScheduleSettle()
        {
            if (LuaDatabase.sharedInstance.Load("copymapScheduleSettle"))
            {
                DBLoadedItems.MarkAutoLoaded("copymapScheduleSettle", typeof(CopymapScheduleSettle));
            }
        }

        public static void Touch()
        {
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load("copymapScheduleSettle");
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load("copymapScheduleSettle");
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded("copymapScheduleSettle");
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload("copymapScheduleSettle");
        }

        /// <summary>
        /// Clears the cache after reloading so instances built from the old data are not returned.
        /// </summary>
        public static bool Reload()
        {
            bool flag = LuaDatabase.sharedInstance.Reload("copymapScheduleSettle");
            ClearCache();
            return flag;
        }

        /// <summary>
        /// Rebuilds the cache from every table-valued row and returns the number cached.
        /// </summary>
        public static int CacheAll()
        {
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState luaState = sharedInstance.GetLuaState();
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("copymapScheduleSettle");
                // Inside the loop, each id's row is read from the stack top.
                LuaDatabase.LuaTable_iForEach(luaState, delegate (ILuaState _L, int id) {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        CopymapScheduleSettle settle = ReadOne(query, id);
                        if (settle != null)
                        {
                            m_idCache.Add(id, settle);
                        }
                        return;
                    }
                });
            }
            finally
            {
                // Restores the saved stack height even if reading a row throws.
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
        /// Always returns 0 and evicts nothing.
        /// </summary>
        public static int Sweep(bool force = false)
        {
            return 0;
        }

        /// <summary>
        /// Keys are fetched once and kept in m_ids. With sort, a sorted copy is returned; without
        /// it, the cached list itself is returned.
        /// </summary>
        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("copymapScheduleSettle", sort, pred);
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
        /// A non-table value gives null. Otherwise the scalar fields are copied, then the collect
        /// and killmonster hooks run in that order, each only when set; CopymapScheduleSettleEx
        /// never sets killmonster, so that call is skipped.
        /// </summary>
        private static CopymapScheduleSettle ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
            {
                return null;
            }
            CopymapScheduleSettle settle = new CopymapScheduleSettle {
                m_id = id,
                m_countdown = q.RawGetInt("countdown"),
                m_iskillall = q.RawGetInt("iskillall"),
                m_play_show1 = q.RawGetInt("play_show1"),
                m_play_show2 = q.RawGetInt("play_show2"),
                m_task = q.RawGetInt("task")
            };
            if (CopymapScheduleSettleEx.onLoadComplexField_collect != null)
            {
                CopymapScheduleSettleEx.onLoadComplexField_collect(settle, q);
            }
            if (CopymapScheduleSettleEx.onLoadComplexField_killmonster != null)
            {
                CopymapScheduleSettleEx.onLoadComplexField_killmonster(settle, q);
            }
            return settle;
        }

        /// <summary>
        /// Checks the cache first, then the dataset. An id of 0 and non-table rows give null, and
        /// misses are not cached.
        /// </summary>
        public static CopymapScheduleSettle Get(int id)
        {
            if (id != 0)
            {
                CopymapScheduleSettle settle;
                LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
                if (m_idCache.TryGetValue(id, out settle))
                {
                    return settle;
                }
                int item = sharedInstance.PushDatasetValue("copymapScheduleSettle", id);
                ILuaState luaState = sharedInstance.GetLuaState();
                if (luaState.IsTable(item))
                {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(item))
                    {
                        settle = ReadOne(query, id);
                        if (settle != null)
                        {
                            m_idCache.Add(id, settle);
                            return settle;
                        }
                    }
                    return null;
                }
                // Pops the non-table value pushed above.
                luaState.Remove(item);
            }
            return null;
        }

        /// <summary>
        /// Appends a pair for each entry of the row's "collect" list that is a table of length 2,
        /// taking element 1 as key and element 2 as value; a nil element leaves 0. For example,
        /// {{101, 3}, {102}, {205, 1}} yields (101, 3) and (205, 1), and {102} is skipped.
        /// </summary>
        internal static void LoadComplexField_collection(CopymapScheduleSettle data, LuaDatabase.Query q)
        {
            ILuaState luaState = q.LuaState;
            int luaTop = luaState.GetTop();
            try
            {
                q.GetField("collect");
                if (luaState.IsTable(-1))
                {
                    // The collect table is now on top; its absolute index stays valid while
                    // elements are pushed and popped above it.
                    int index = luaState.GetTop();
                    int num3 = luaState.RawLen(index);
                    if (num3 > 0)
                    {
                        for (int i = 1; i <= num3; i++)
                        {
                            luaState.RawGetI(index, i);
                            if (luaState.IsTable(-1) && (luaState.RawLen(-1) == 2))
                            {
                                int a = 0;
                                int b = 0;
                                // After element 1 is popped, the entry is back on top, so -1 names
                                // it again for reading element 2.
                                luaState.RawGetI(-1, 1);
                                if (!luaState.IsNil(-1))
                                {
                                    a = luaState.ToInteger(-1);
                                }
                                luaState.Pop(1);
                                luaState.RawGetI(-1, 2);
                                if (!luaState.IsNil(-1))
                                {
                                    b = luaState.ToInteger(-1);
                                }
                                luaState.Pop(1);
                                data.m_lstCopyScheduleCollection.Add(new KeyValuePair<int, int>(a, b));
                            }
                            // Pops the entry whether or not it was used, so the stack height is
                            // the same on each pass.
                            luaState.Pop(1);
                        }
                    }
                }
            }
            finally
            {
                // Drops the collect field pushed by GetField.
                luaState.SetTop(luaTop);
            }
        }

        /// <summary>
        /// A nonzero play_show1 wins, then a nonzero play_show2, else null. For example, play_show1
        /// 2 gives ShowType1 with group 2, whatever play_show2 holds.
        /// </summary>
        public TaskNew.ShowTypeAndShowGroup GetShowType()
        {
            if (this.play_show1 != noShowType)
            {
                return new TaskNew.ShowTypeAndShowGroup(TaskNew.ShowType.ShowType1, this.play_show1);
            }
            if (this.play_show2 != noShowType)
            {
                return new TaskNew.ShowTypeAndShowGroup(TaskNew.ShowType.ShowType2, this.play_show2);
            }
            return null;
        }

        /// <summary>
        /// The live cache, not a copy.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, CopymapScheduleSettle> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }

        public static string DbName
        {
            get
            {
                return "copymapScheduleSettle";
            }
        }

        public int iskillall
        {
            get
            {
                return this.m_iskillall;
            }
        }

        public int play_show1
        {
            get
            {
                return this.m_play_show1;
            }
        }

        public int play_show2
        {
            get
            {
                return this.m_play_show2;
            }
        }

        public int countdown
        {
            get
            {
                return this.m_countdown;
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public int task
        {
            get
            {
                return this.m_task;
            }
        }
    }
}
