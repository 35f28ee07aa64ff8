/*
 * Loads the "Welfare" Lua dataset as one Welfare record per integer id. Records are kept in a
 * DataCacheLit that Get fills lazily and CacheAll fills in bulk. ReadOne reads every field
 * directly, with no complex-field hooks. GetKeys caches the dataset's key list, ClearCache drops
 * both the records and the keys, and Sweep is passed on to the cache. The static constructor loads
 * the dataset on first use of the class.
 */
namespace Database
{
    using Common;
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class Welfare
    {
        /// <summary>
        /// Key list cached by the first GetKeys call; null means it has not been fetched yet.
        /// </summary>
        private static List<int> m_ids;
        /// <summary>
        /// Record cache keyed by id. Sweep and Get use its Sweep and its three-argument
        /// TryGetValue.
        /// </summary>
        private static DataCacheLit<int, Welfare> m_idCache;
        private int m_id;
        private string m_button;
        private string m_item_1;
        private string m_item_2;
        private string m_item_3;
        private string m_item_4;
        private string m_item_5;
        private string m_item_6;
        private string m_name;
        private int m_openconditions;
        private int m_parameter;
        private string m_picture;
        private int m_sort;
        private int m_stars;
        private string m_txt;
        private const string DBName = "Welfare";

        static Welfare()
        {
            m_ids = null;
            m_idCache = new DataCacheLit<int, Welfare>();
            if (LuaDatabase.sharedInstance.Load("Welfare"))
            {
                DBLoadedItems.MarkAutoLoaded("Welfare", typeof(Welfare));
            }
        }

        public Welfare()
        {
            this.m_button = string.Empty;
            this.m_item_1 = string.Empty;
            this.m_item_2 = string.Empty;
            this.m_item_3 = string.Empty;
            this.m_item_4 = string.Empty;
            this.m_item_5 = string.Empty;
            this.m_item_6 = string.Empty;
            this.m_name = string.Empty;
            this.m_picture = string.Empty;
            this.m_txt = string.Empty;
        }

        public static int CacheAll()
        {
            // Clearing first makes each id go into an empty cache, so ids Get has already cached
            // are not added a second time.
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState lua = sharedInstance.GetLuaState();
            // The Lua stack top is saved so the finally block can pop the pushed dataset table
            // even if reading a row throws.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("Welfare");
                // Each integer id is read through a query on stack index -1. Rows that are not
                // tables are skipped, so the returned count can be lower than the number of keys.
                LuaDatabase.LuaTable_iForEach(lua, delegate (ILuaState _L, int id) {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        Welfare data = ReadOne(query, id);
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

        public static Welfare Get(int id)
        {
            // Id 0 is the no-record value and returns null at once.
            if (id == 0)
            {
                return null;
            }
            Welfare data = null;
            if (m_idCache.TryGetValue(id, out data, true))
            {
                return data;
            }
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            // PushDatasetValue returns the stack index of the value it pushed for this id, which
            // the checks below use.
            int index = sharedInstance.PushDatasetValue("Welfare", id);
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
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("Welfare", sort, pred);
            }
            // Without sort, the shared cached list itself is returned, so a caller that modifies
            // it changes what later calls get.
            List<int> list = m_ids;
            if (sort)
            {
                // With sort, a copy is sorted, by pred when one is given and otherwise ascending,
                // so the cached list keeps its order. For example, a cached list 8, 1, 4 yields a
                // new list 1, 4, 8.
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
            return LuaDatabase.sharedInstance.Load("Welfare");
        }

        private static Welfare ReadOne(LuaDatabase.Query q, int id)
        {
            // Returns null when the query does not point at a table.
            if (q.IsTable())
            {
                Welfare welfare = new Welfare();
                welfare.m_id = id;
                // Only name goes through DecodeFromUtf8. The button, picture and txt fields and
                // the six item fields are stored exactly as RawGetString returns them.
                welfare.m_button = q.RawGetString("button");
                welfare.m_item_1 = q.RawGetString("item_1");
                welfare.m_item_2 = q.RawGetString("item_2");
                welfare.m_item_3 = q.RawGetString("item_3");
                welfare.m_item_4 = q.RawGetString("item_4");
                welfare.m_item_5 = q.RawGetString("item_5");
                welfare.m_item_6 = q.RawGetString("item_6");
                welfare.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
                welfare.m_openconditions = q.RawGetInt("openconditions");
                welfare.m_parameter = q.RawGetInt("parameter");
                welfare.m_picture = q.RawGetString("picture");
                welfare.m_sort = q.RawGetInt("sort");
                welfare.m_stars = q.RawGetInt("stars");
                welfare.m_txt = q.RawGetString("txt");
                return welfare;
            }
            return null;
        }

        public static bool Reload()
        {
            // The cache and the key list are cleared whatever Reload returns.
            bool flag = LuaDatabase.sharedInstance.Reload("Welfare");
            ClearCache();
            return flag;
        }

        public static int Sweep(bool force = false)
        {
            // Passes force to the record cache's Sweep and returns the cache's result.
            return m_idCache.Sweep(force);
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
            return LuaDatabase.sharedInstance.Unload("Welfare");
        }

        public static bool EnsureLoaded()
        {
            // Makes the same Load call as Load and returns its result.
            return LuaDatabase.sharedInstance.Load("Welfare");
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded("Welfare");
        }

        public string button
        {
            get
            {
                return this.m_button;
            }
        }

        public string item_1
        {
            get
            {
                return this.m_item_1;
            }
        }

        public string item_2
        {
            get
            {
                return this.m_item_2;
            }
        }

        public string item_3
        {
            get
            {
                return this.m_item_3;
            }
        }

        public string item_4
        {
            get
            {
                return this.m_item_4;
            }
        }

        public string item_5
        {
            get
            {
                return this.m_item_5;
            }
        }

        public string item_6
        {
            get
            {
                return this.m_item_6;
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public string name
        {
            get
            {
                return this.m_name;
            }
        }

        public int openconditions
        {
            get
            {
                return this.m_openconditions;
            }
        }

        public int parameter
        {
            get
            {
                return this.m_parameter;
            }
        }

        public string picture
        {
            get
            {
                return this.m_picture;
            }
        }

        public int sort
        {
            get
            {
                return this.m_sort;
            }
        }

        public int stars
        {
            get
            {
                return this.m_stars;
            }
        }

        public string txt
        {
            get
            {
                return this.m_txt;
            }
        }

        public static string DbName
        {
            get
            {
                return "Welfare";
            }
        }

        /// <summary>
        /// Exposes the live cache object, so changes made through it affect what Get returns.
        /// </summary>
        public static DataCacheLit<int, Welfare> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }
    }
}
