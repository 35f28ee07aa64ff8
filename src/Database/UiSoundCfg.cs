/*
 * Maps each integer-keyed row of the UiSoundCfg Lua dataset to a read-only object holding desc,
 * sound and uiType strings, and caches these by id in a static dictionary. Get builds single rows
 * on demand and CacheAll builds all of them, both through ReadOne. Reload and ClearCache discard
 * the cached objects and the key list, so later reads go back to Lua.
 */
namespace Database
{
	public class UiSoundCfg 
	{
        // db file name
        private const string DBName = "UiSoundCfg";

        #region Field defines
        private int m_id;
        public int id { 
            get {
                return m_id;
            }
        }

        /// <summary>
        /// string.Empty is only the starting value; ReadOne overwrites it with whatever
        /// RawGetString returns for the column.
        /// </summary>
        private string m_desc = string.Empty;
        public string desc { 
            get {
                return m_desc;
            }
        }

        private string m_sound = string.Empty;
        public string sound { 
            get {
                return m_sound;
            }
        }

        private string m_uiType = string.Empty;
        public string uiType { 
            get {
                return m_uiType;
            }
        }
        #endregion


        /// <summary>
        /// Key list filled lazily by GetKeys and reset to null by ClearCache.
        /// </summary>
        private static System.Collections.Generic.List<int> m_ids = null;
        //**** id : UiSoundCfg
        static Common.Collections.Generic.Lit.Dictionary<int, UiSoundCfg> m_idCache = 
			new Common.Collections.Generic.Lit.Dictionary<int, UiSoundCfg>();

        public static Common.Collections.Generic.Lit.Dictionary<int, UiSoundCfg> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }


        // ensure loaded dataset
        public static void Touch()
        {
        }

        static UiSoundCfg()
        {
            // Runs once before first static use; the dataset is registered as auto-loaded only if
            // Load succeeds.
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(UiSoundCfg));
            }
        }

        public static bool EnsureLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }

        public static bool Load()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }

        public static bool IsLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
        }

        public static bool Unload()
        {
            return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
        }

        public static bool Reload()
        {
            bool ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            // Clearing after the reload keeps Get from returning objects built from the old data.
            ClearCache();
            return ret;
        }

        public static string DbName
        {
            get { return DBName; }
        }

        /// <summary>
        /// Rebuilds every cache entry and returns the number of table rows stored; non-table rows
        /// are skipped.
        /// </summary>
        public static int CacheAll()
        {
            ClearCache();

            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState lua = db.GetLuaState();
            // The stack top is restored in finally, so the pushed dataset is popped even if
            // ReadOne throws.
            int save_top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                UniLuax.LuaDatabase.LuaTable_iForEach(lua, (UniLua.ILuaState _L, int id) =>
                {
                    using (UniLuax.LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        var data = ReadOne(q, id);
                        if (data != null)
                        {
                            m_idCache.Add(id, data);
                        }
                    }
                });
            }
            finally
            {
                db.SetLuaTop(save_top);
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
            // Returns 0 and leaves the cache unchanged.
            return 0;
        }

        /// <summary>
        /// With sort false the shared cached list is returned; with sort true a sorted copy is
        /// returned, for example 3, 1, 2 becoming 1, 2, 3. The first call's sort and pred decide
        /// how m_ids is fetched.
        /// </summary>
        public static System.Collections.Generic.List<int> GetKeys(bool sort = false, 
            System.Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }

            var ret = m_ids;
            if (sort)
            {
                int count = m_ids.Count;
                ret = new System.Collections.Generic.List<int>(count);                
                for (int i = 0; i < count; ++i)
                {
                    ret.Add(m_ids[i]);
                }
                if (pred == null)
                {
                    ret.Sort();
                }
                else
                {
                    ret.Sort(pred);
                }
            }
            return ret;
        }

        //**** field define
        private static UiSoundCfg ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            // A non-table row yields null, so nothing is cached for it.
            if (q.IsTable() == false)
            {
                return null;
            }

            var data = new UiSoundCfg();
            data.m_id = id;

            //**** field define
            data.m_desc = q.RawGetString("desc");
            // These strings are stored as read, with no Dataset.DecodeFromUtf8 step, unlike the
            // Name and Desc columns of the other tables in this namespace.
            data.m_sound = q.RawGetString("sound");
            data.m_uiType = q.RawGetString("uiType");





            return data;
        }

        //**** id
        public static UiSoundCfg Get(int id)
        {
            // Id 0 means no row and returns null without a lookup.
            if (id == 0)
            {
                return null;
            }

            UiSoundCfg data = null;
            if (m_idCache.TryGetValue(id, out data))
            {
                return data;
            }

            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;            
            // The returned stack index is used for both the type check and the query.
            int count = db.PushDatasetValue(DBName, id);
            UniLua.ILuaState lua = db.GetLuaState();
            // A non-table value is popped and not cached, so each later Get for this id queries
            // Lua again.
            if (!lua.IsTable(count))
            {
                lua.Remove(count);
                return null;
            }

            using (UniLuax.LuaDatabase.Query q = db.CreateQuery(count))
            {
                data = ReadOne(q, id);

                if (data != null)
                {
                    // Caching before returning makes repeat calls for this id return the same
                    // instance.
                    m_idCache.Add(id, data);
                    return data;
                }
            }

            return null;
		}

    }
}
