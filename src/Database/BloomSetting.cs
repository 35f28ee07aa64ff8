/*
 * Turns rows of the "bloom" dataset in the shared LuaDatabase into read-only settings objects with
 * integer, float and string columns, cached by integer id. Get looks in the static m_idCache
 * first. On a miss it pushes the row onto the Lua stack and builds the object with ReadOne,
 * caching it only when the row is a table. CacheAll refills the whole cache in one pass over the
 * dataset. GetKeys keeps a separate lazily fetched id list, and ClearCache and Reload reset both
 * so the next reads go back to the dataset.
 */
namespace Database
{
    using Common;
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class BloomSetting
    {
        private int m_id;
        private int m_blur_inter;
        private int m_blur_inter2;
        private float m_blursize;
        private float m_blursize2;
        /// <summary>
        /// Holds an empty string until ReadOne assigns the decoded column. An instance made with
        /// the public constructor keeps these empty strings and zero numbers.
        /// </summary>
        private string m_content = string.Empty;
        private int m_down_sample;
        private int m_down_sample2;
        private float m_intensity;
        private float m_intensity2;
        private int m_LPS_Day_B;
        private int m_LPS_Day_G;
        private int m_LPS_Day_R;
        private int m_LPS_Night_B;
        private int m_LPS_Night_G;
        private int m_LPS_Night_R;
        private string m_name = string.Empty;
        private float m_threshhold;
        private float m_threshhold2;
        private const string DBName = "bloom";
        /// <summary>
        /// Shared by Get, CacheAll and idCacheData. An entry lives until ClearCache, Reload or
        /// CacheAll, and Get returns the same instance for an id until then.
        /// </summary>
        private static Common.Collections.Generic.Lit.Dictionary<int, BloomSetting> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, BloomSetting>();
        /// <summary>
        /// Null until GetKeys first asks the dataset for its integer keys. ClearCache sets it back
        /// to null so the next GetKeys fetches again.
        /// </summary>
        private static List<int> m_ids = null;

        /// <summary>
        /// Runs once, before the type is first used. It tries to load the dataset and records it
        /// with DBLoadedItems.MarkAutoLoaded only when Load returns true.
        /// </summary>
        static BloomSetting()
        {
            if (LuaDatabase.sharedInstance.Load("bloom"))
            {
                DBLoadedItems.MarkAutoLoaded("bloom", typeof(Database.BloomSetting));
            }
        }

        public BloomSetting()
        {
        }

        public static int CacheAll()
        {
            // Emptying the cache first means every entry afterwards is a new object built from the
            // current dataset. Objects handed out earlier are no longer in the cache.
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState luaState = sharedInstance.GetLuaState();
            // The saved top is restored in the finally block, which pops the dataset and any
            // leftover values whether or not reading a row throws.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("bloom");
                LuaDatabase.LuaTable_iForEach(luaState, delegate(ILuaState _L, int id) {
                    // Inside the callback the visited row sits at the top of the stack, index -1.
                    // The query is disposed before the callback returns.
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        Database.BloomSetting setting = ReadOne(query, id);
                        // ReadOne returns null for non-table rows, which are left out of the cache
                        // and of the returned count.
                        if (setting != null)
                        {
                            m_idCache.Add(id, setting);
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
        /// The cache is left untouched and 0 is returned, with force or without it.
        /// </summary>
        public static int Sweep(bool force = false)
        {
            return 0;
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load("bloom");
        }

        public static Database.BloomSetting Get(int id)
        {
            // An id of 0 always produces null, before any cache or Lua lookup.
            if (id == 0)
            {
                return null;
            }
            Database.BloomSetting setting = null;
            if (m_idCache.TryGetValue(id, out setting))
            {
                return setting;
            }
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            // The returned index points at the pushed value, which the non-table branch removes so
            // the stack ends as it began.
            int index = sharedInstance.PushDatasetValue("bloom", id);
            ILuaState luaState = sharedInstance.GetLuaState();
            if (!luaState.IsTable(index))
            {
                luaState.Remove(index);
                // A miss is not cached, so asking for an absent id repeats this Lua lookup each
                // time.
                return null;
            }
            using (LuaDatabase.Query query = sharedInstance.CreateQuery(index))
            {
                setting = ReadOne(query, id);
                if (setting != null)
                {
                    m_idCache.Add(id, setting);
                    return setting;
                }
            }
            return null;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                // Only the first call after a clear passes its sort and pred to GetDatasetIKeys.
                // Later calls reuse the stored list.
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("bloom", sort, pred);
            }
            // With sort false, the shared list is handed out directly, so changing it changes
            // m_ids for every later caller.
            List<int> list = m_ids;
            // A sorted result is built on a copy. For example, with m_ids holding [30, 10, 20] and
            // pred (a, b) => b.CompareTo(a), the result is [30, 20, 10] while m_ids keeps its
            // order.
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
            return LuaDatabase.sharedInstance.IsLoaded("bloom");
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load("bloom");
        }

        public static bool Reload()
        {
            // The cache is emptied even if Reload returns false, so the next Get or CacheAll reads
            // the dataset as it stands.
            bool f = LuaDatabase.sharedInstance.Reload("bloom");
            ClearCache();
            return f;
        }

        private static Database.BloomSetting ReadOne(LuaDatabase.Query q, int id)
        {
            // A non-table value yields null, which the callers treat as no row and do not cache.
            if (!q.IsTable())
            {
                return null;
            }
            // Only content passes through Dataset.DecodeFromUtf8; name is stored as RawGetString
            // returns it. Float columns use RawGetFloat and the rest RawGetInt. The key strings,
            // spelling and case included as in "threshhold" or "LPS_Day_B", must match the dataset
            // columns.
            return new Database.BloomSetting { m_id = id, m_blur_inter = q.RawGetInt("blur_inter"), m_blur_inter2 = q.RawGetInt("blur_inter2"), m_blursize = q.RawGetFloat("blursize"), m_blursize2 = q.RawGetFloat("blursize2"), m_content = Dataset.DecodeFromUtf8(q.RawGetString("content")), m_down_sample = q.RawGetInt("down_sample"), m_down_sample2 = q.RawGetInt("down_sample2"), m_intensity = q.RawGetFloat("intensity"), m_intensity2 = q.RawGetFloat("intensity2"), m_LPS_Day_B = q.RawGetInt("LPS_Day_B"), m_LPS_Day_G = q.RawGetInt("LPS_Day_G"), m_LPS_Day_R = q.RawGetInt("LPS_Day_R"), m_LPS_Night_B = q.RawGetInt("LPS_Night_B"), m_LPS_Night_G = q.RawGetInt("LPS_Night_G"), m_LPS_Night_R = q.RawGetInt("LPS_Night_R"), m_name = q.RawGetString("name"), m_threshhold = q.RawGetFloat("threshhold"), m_threshhold2 = q.RawGetFloat("threshhold2") };
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload("bloom");
        }

        public static void Touch()
        {
        }

        public int blur_inter
        {
            get
            {
                return this.m_blur_inter;
            }
        }

        public int blur_inter2
        {
            get
            {
                return this.m_blur_inter2;
            }
        }

        public float blursize
        {
            get
            {
                return this.m_blursize;
            }
        }

        public float blursize2
        {
            get
            {
                return this.m_blursize2;
            }
        }

        public string content
        {
            get
            {
                return this.m_content;
            }
        }

        public int down_sample
        {
            get
            {
                return this.m_down_sample;
            }
        }

        public int down_sample2
        {
            get
            {
                return this.m_down_sample2;
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public float intensity
        {
            get
            {
                return this.m_intensity;
            }
        }

        public float intensity2
        {
            get
            {
                return this.m_intensity2;
            }
        }

        public int LPS_Day_B
        {
            get
            {
                return this.m_LPS_Day_B;
            }
        }

        public int LPS_Day_G
        {
            get
            {
                return this.m_LPS_Day_G;
            }
        }

        public int LPS_Day_R
        {
            get
            {
                return this.m_LPS_Day_R;
            }
        }

        public int LPS_Night_B
        {
            get
            {
                return this.m_LPS_Night_B;
            }
        }

        public int LPS_Night_G
        {
            get
            {
                return this.m_LPS_Night_G;
            }
        }

        public int LPS_Night_R
        {
            get
            {
                return this.m_LPS_Night_R;
            }
        }

        public string name
        {
            get
            {
                return this.m_name;
            }
        }

        public static string DbName
        {
            get
            {
                return "bloom";
            }
        }

        public float threshhold
        {
            get
            {
                return this.m_threshhold;
            }
        }

        public float threshhold2
        {
            get
            {
                return this.m_threshhold2;
            }
        }

        /// <summary>
        /// Returns the live cache, not a copy. Changes made through it affect what Get returns.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Database.BloomSetting> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }
    }
}
