/*
 * Loads the "wildboss" Lua dataset as one Wildboss record per integer id. Records are cached
 * lazily by Get or all at once by CacheAll. ReadOne copies the plain int fields and then runs the
 * item and pos hooks from WildbossEx, which fill an int array and a three-float position. GetKeys
 * caches the key list, and ClearCache, which CacheAll and Reload both call, drops the records and
 * the keys together. The static constructor loads the dataset on first use of the class.
 */
namespace Database
{
    using Common;
    using Common.Collections.Generic.Lit;
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class Wildboss
    {
        /// <summary>
        /// Key list cached by the first GetKeys call; null means it has not been fetched yet.
        /// </summary>
        private static List<int> m_ids;
        private static Common.Collections.Generic.Lit.Dictionary<int, Wildboss> m_idCache;
        private const string DBName = "wildboss";
        private int m_id;
        private int m_BossID;
        private int m_bust;
        private int m_refreshTime;
        private int m_rewardID;
        private int m_Sequence;
        /// <summary>
        /// Stays null when LoadArray finds no item array for the row.
        /// </summary>
        private int[] m_items;
        /// <summary>
        /// Always three floats. It stays all zero when pos is missing or empty, and index 1 is
        /// written as 0 whenever pos is read.
        /// </summary>
        private float[] m_bossPos = new float[3];

        static Wildboss()
        {
            m_ids = null;
            m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Wildboss>();
            if (LuaDatabase.sharedInstance.Load("wildboss"))
            {
                DBLoadedItems.MarkAutoLoaded("wildboss", typeof(Wildboss));
            }
        }

        public static int CacheAll()
        {
            // Clearing first means every id is added to an empty cache, so rows Get has already
            // cached are not added a second time.
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState lua = sharedInstance.GetLuaState();
            // The Lua stack top is saved so the finally block can pop the pushed dataset table
            // even if reading a row throws.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("wildboss");
                // Each integer id is read through a query on stack index -1. Rows that are not
                // tables are skipped, so the returned count can be lower than the number of keys.
                LuaDatabase.LuaTable_iForEach(lua, delegate (ILuaState _L, int id) {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        Wildboss data = ReadOne(query, id);
                        if (data != null)
                        {
                            m_idCache.Add(id, data);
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

        public static Wildboss Get(int id)
        {
            // Id 0 is the no-record value and returns null at once.
            if (id == 0)
            {
                return null;
            }
            Wildboss data = null;
            if (m_idCache.TryGetValue(id, out data))
            {
                return data;
            }
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            // PushDatasetValue returns the stack index of the value it pushed for this id, which
            // the checks below use.
            int index = sharedInstance.PushDatasetValue("wildboss", id);
            ILuaState luaState = sharedInstance.GetLuaState();
            if (!luaState.IsTable(index))
            {
                // A missing or non-table row is removed from the stack and not cached, so each
                // later Get for that id reads the dataset again.
                luaState.Remove(index);
                return null;
            }
            using (LuaDatabase.Query query = sharedInstance.CreateQuery(index))
            {
                data = ReadOne(query, id);
                if (data != null)
                {
                    m_idCache.Add(id, data);
                    return data;
                }
            }
            return null;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                // The first call's sort and pred are passed to GetDatasetIKeys, and the list it
                // returns is kept for all later calls.
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("wildboss", sort, pred);
            }
            // Without sort, the shared cached list itself is returned, so a caller that modifies
            // it changes what later calls get.
            List<int> list = m_ids;
            if (sort)
            {
                // With sort, a copy is sorted, by pred when one is given and otherwise ascending,
                // so the cached list keeps its order.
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

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load("wildboss");
        }

        private static Wildboss ReadOne(LuaDatabase.Query q, int id)
        {
            // Returns null when the query does not point at a table.
            if (q.IsTable())
            {
                Wildboss boss = new Wildboss();
                boss.m_id = id;
                boss.m_BossID = q.RawGetInt("BossID");
                boss.m_bust = q.RawGetInt("bust");
                boss.m_refreshTime = q.RawGetInt("refreshTime");
                boss.m_rewardID = q.RawGetInt("rewardID");
                boss.m_Sequence = q.RawGetInt("Sequence");
                // The item hook runs before the pos hook. Each is called only when set, and
                // WildbossEx sets both.
                WildbossEx.LoadComplexField field = WildbossEx.onLoadComplexField_item;
                if (field != null)
                {
                    field(boss, q);
                }
                WildbossEx.LoadComplexField onLoadComplexField_pos = WildbossEx.onLoadComplexField_pos;
                if (onLoadComplexField_pos != null)
                {
                    onLoadComplexField_pos(boss, q);
                }
                return boss;
            }
            return null;
        }

        public static bool Reload()
        {
            // The cache and the key list are cleared whatever Reload returns.
            bool flag = LuaDatabase.sharedInstance.Reload("wildboss");
            ClearCache();
            return flag;
        }

        public static int Sweep(bool force = false)
        {
            // Reports 0 and leaves the cache as it is.
            return 0;
        }

        /// <summary>
        /// Empty body: calling it only forces the static constructor to run, which loads the
        /// dataset.
        /// </summary>
        public static void Touch()
        {
        }

        public static bool Unload()
        {
            // Only the dataset is unloaded. m_idCache and m_ids are left as they are, so records
            // already cached are still returned by Get.
            return LuaDatabase.sharedInstance.Unload("wildboss");
        }

        public static bool EnsureLoaded()
        {
            // Makes the same Load call as Load and returns its result.
            return LuaDatabase.sharedInstance.Load("wildboss");
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded("wildboss");
        }

        /// <summary>
        /// Only the first entry of pos is used, read as an (x, z) pair with the middle coordinate
        /// fixed at 0, and any later entries are ignored. For example, pos = {{12.5, 40}} gives
        /// m_bossPos = [12.5, 0, 40].
        /// </summary>
        internal static void onLoadComplexField_BossPos(Wildboss data, LuaDatabase.Query q)
        {
            ILuaState luaState = q.LuaState;
            // The top is saved and restored in finally so the value GetField pushes is popped even
            // when pos is not a table or a read throws.
            int top = luaState.GetTop();
            try
            {
                q.GetField("pos");
                if (luaState.IsTable(-1))
                {
                    DataTable table = new DataTable();
                    Dataset.ReadLuaArray(luaState, table);
                    // An empty pos array leaves m_bossPos at its initial zeros.
                    if (table.GetArrayCount() > 0)
                    {
                        DataTable point = table.GetValue(0).ToTable();
                        data.m_bossPos[0] = (float)point.GetValue(0).ToNumber();
                        data.m_bossPos[1] = 0f;
                        data.m_bossPos[2] = (float)point.GetValue(1).ToNumber();
                    }
                }
            }
            finally
            {
                luaState.SetTop(top);
            }
        }

        internal static void onLoadComplexField_Items(Wildboss data, LuaDatabase.Query q)
        {
            // When LoadArray returns null, m_items stays null. Otherwise it gets one int per array
            // entry in order, so item = {301, 302} gives [301, 302].
            DataTable table = Dataset.LoadArray("item", q);
            if (table != null)
            {
                int count = table.GetArrayCount();
                data.m_items = new int[count];
                for (int i = 0; i < count; i++)
                {
                    data.m_items[i] = table.Get<int>(i);
                }
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public int BossID
        {
            get
            {
                return this.m_BossID;
            }
        }

        public int bust
        {
            get
            {
                return this.m_bust;
            }
        }

        public int refreshTime
        {
            get
            {
                return this.m_refreshTime;
            }
        }

        public int rewardID
        {
            get
            {
                return this.m_rewardID;
            }
        }

        public int Sequence
        {
            get
            {
                return this.m_Sequence;
            }
        }

        public static string DbName
        {
            get
            {
                return "wildboss";
            }
        }

        public static Common.Collections.Generic.Lit.Dictionary<int, Wildboss> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }

        /// <summary>
        /// Returns the record's own array, so writes by a caller change the cached record.
        /// </summary>
        public float[] BossPoss
        {
            get
            {
                return this.m_bossPos;
            }
        }

        /// <summary>
        /// Null for rows where no item array was loaded.
        /// </summary>
        public int[] Items
        {
            get
            {
                return this.m_items;
            }
        }
    }
}
