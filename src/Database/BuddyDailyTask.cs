/*
 * Maps rows of the "buddy_dailytask" dataset in the shared LuaDatabase to objects cached by
 * integer id. Each object carries seven columns read from its row plus a clientSortId that is set
 * only from code. Get checks the static m_idCache and otherwise reads the row off the Lua stack
 * with ReadOne, while CacheAll rebuilds the cache from every row. GetKeys keeps a lazily fetched
 * id list that ClearCache and Reload discard. Because Get hands out the cached instance, a value
 * stored with SetClienSortId is seen by every later Get for that id until the cache is rebuilt.
 */
namespace Database
{
    using Common;
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class BuddyDailyTask
    {
        private int m_id;
        private int m_active;
        /// <summary>
        /// Not read by ReadOne, so it is 0 in every newly built object, including those rebuilt by
        /// CacheAll or after Reload.
        /// </summary>
        private int m_clientSortId;
        private string m_describe = string.Empty;
        private int m_num;
        private int m_sort;
        private int m_useParam1;
        private int m_useParam2;
        private int m_useType;
        private const string DBName = "buddy_dailytask";
        /// <summary>
        /// Static cache shared by Get, CacheAll and idCacheData, holding one instance per id until
        /// it is cleared.
        /// </summary>
        private static Common.Collections.Generic.Lit.Dictionary<int, BuddyDailyTask> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, BuddyDailyTask>();
        private static List<int> m_ids = null;

        /// <summary>
        /// Runs once before first use of the type and marks the dataset as auto-loaded only when
        /// Load succeeds.
        /// </summary>
        static BuddyDailyTask()
        {
            if (LuaDatabase.sharedInstance.Load("buddy_dailytask"))
            {
                DBLoadedItems.MarkAutoLoaded("buddy_dailytask", typeof(Database.BuddyDailyTask));
            }
        }

        public BuddyDailyTask()
        {
        }

        public static int CacheAll()
        {
            // Clearing first drops every cached object, together with any clientSortId values set
            // on them.
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState luaState = sharedInstance.GetLuaState();
            // Restoring this top in the finally block removes the pushed dataset even when a row
            // fails to read.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("buddy_dailytask");
                LuaDatabase.LuaTable_iForEach(luaState, delegate(ILuaState _L, int id) {
                    // The row being visited is at index -1, the top of the Lua stack, while the
                    // callback runs.
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        Database.BuddyDailyTask task = ReadOne(query, id);
                        if (task != null)
                        {
                            m_idCache.Add(id, task);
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

        public static int Sweep(bool force = false)
        {
            return 0;
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load("buddy_dailytask");
        }

        public static Database.BuddyDailyTask Get(int id)
        {
            // Id 0 is answered with null before any lookup.
            if (id == 0)
            {
                return null;
            }
            Database.BuddyDailyTask task = null;
            if (m_idCache.TryGetValue(id, out task))
            {
                return task;
            }
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            int index = sharedInstance.PushDatasetValue("buddy_dailytask", id);
            ILuaState luaState = sharedInstance.GetLuaState();
            if (!luaState.IsTable(index))
            {
                // The non-table value is removed to keep the stack balanced. The miss is not
                // cached, so the lookup repeats on the next call.
                luaState.Remove(index);
                return null;
            }
            using (LuaDatabase.Query query = sharedInstance.CreateQuery(index))
            {
                task = ReadOne(query, id);
                if (task != null)
                {
                    m_idCache.Add(id, task);
                    return task;
                }
            }
            return null;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                // The first call after a clear decides the sort and pred passed to
                // GetDatasetIKeys. Later calls reuse the stored list.
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("buddy_dailytask", sort, pred);
            }
            List<int> list = m_ids;
            // With sort true, a sorted copy is returned and the stored list keeps its order. With
            // sort false, the stored list itself is returned.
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
            return LuaDatabase.sharedInstance.IsLoaded("buddy_dailytask");
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load("buddy_dailytask");
        }

        public static bool Reload()
        {
            // Clearing after the reload, whatever it returns, stops Get from serving objects built
            // before the reload.
            bool f = LuaDatabase.sharedInstance.Reload("buddy_dailytask");
            ClearCache();
            return f;
        }

        private static Database.BuddyDailyTask ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
            {
                return null;
            }
            // describe is decoded with Dataset.DecodeFromUtf8 and the rest are read as integers.
            // The key strings must match the dataset column names.
            return new Database.BuddyDailyTask { m_id = id, m_active = q.RawGetInt("active"), m_describe = Dataset.DecodeFromUtf8(q.RawGetString("describe")), m_num = q.RawGetInt("num"), m_sort = q.RawGetInt("sort"), m_useParam1 = q.RawGetInt("useParam1"), m_useParam2 = q.RawGetInt("useParam2"), m_useType = q.RawGetInt("useType") };
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload("buddy_dailytask");
        }

        public static void Touch()
        {
        }

        /// <summary>
        /// Writes into the shared cached instance, so the value is visible to every holder of this
        /// object and is lost when the cache is cleared.
        /// </summary>
        public void SetClienSortId(int value)
        {
            this.m_clientSortId = value;
        }

        public int active
        {
            get
            {
                return this.m_active;
            }
        }

        public int clientSortId
        {
            get
            {
                return this.m_clientSortId;
            }
        }

        public string describe
        {
            get
            {
                return this.m_describe;
            }
        }

        public static string DbName
        {
            get
            {
                return "buddy_dailytask";
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        /// <summary>
        /// Returns the live cache, not a copy. Edits made through it change what Get returns.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Database.BuddyDailyTask> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }

        public int num
        {
            get
            {
                return this.m_num;
            }
        }

        public int sort
        {
            get
            {
                return this.m_sort;
            }
        }

        public int useParam1
        {
            get
            {
                return this.m_useParam1;
            }
        }

        public int useParam2
        {
            get
            {
                return this.m_useParam2;
            }
        }

        public int useType
        {
            get
            {
                return this.m_useType;
            }
        }
    }
}
