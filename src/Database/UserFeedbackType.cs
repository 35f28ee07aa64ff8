/*
 * Maps each integer-keyed row of the UserFeedbackType Lua dataset to a read-only object with a
 * UTF-8-decoded Desc string, keeping built objects in a DataCacheLit keyed by id. Get and CacheAll
 * both build objects through ReadOne. Sweep forwards to the cache's own Sweep, and Get's cache
 * lookup passes an extra true argument to TryGetValue. Reload and ClearCache drop the cached
 * objects and the key list.
 */
using Common;

namespace Database
{
	public class UserFeedbackType 
	{
        // db file name
        private const string DBName = "UserFeedbackType";

        #region Field defines
        private int m_id;
        public int id { 
            get {
                return m_id;
            }
        }

        /// <summary>
        /// Holds the Desc column after Dataset.DecodeFromUtf8 has been applied to it in ReadOne.
        /// </summary>
        private string m_Desc = string.Empty;
        public string Desc { 
            get {
                return m_Desc;
            }
        }
        #endregion


        private static System.Collections.Generic.List<int> m_ids = null;
        //**** id : UserFeedbackType
        static DataCacheLit<int, UserFeedbackType> m_idCache = 
			new DataCacheLit<int, UserFeedbackType>();

        /// <summary>
        /// Exposes the live DataCacheLit, not a copy.
        /// </summary>
        public static DataCacheLit<int, UserFeedbackType> idCacheData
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

        static UserFeedbackType()
        {
            // Runs once before first static use; the dataset is registered as auto-loaded only if
            // Load succeeds.
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(UserFeedbackType));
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
        /// Rebuilds every cache entry and returns the number of table rows stored; the saved stack
        /// top is restored even if ReadOne throws.
        /// </summary>
        public static int CacheAll()
        {
            ClearCache();

            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState lua = db.GetLuaState();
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
            // Clearing m_ids makes the next GetKeys fetch the key list from Lua again.
            m_ids = null; 
        }

        public static int Sweep(bool force = false)
        {              
            // Returns whatever count the cache's own Sweep reports for the given force flag.
            return m_idCache.Sweep(force);
        }

        /// <summary>
        /// The first call's sort and pred decide how m_ids is fetched. A sort of true returns a
        /// sorted copy, for example 9, 4 becoming 4, 9, while false returns the shared cached list.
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
        private static UserFeedbackType ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            // A non-table row yields null, so nothing is cached for it.
            if (q.IsTable() == false)
            {
                return null;
            }

            var data = new UserFeedbackType();
            data.m_id = id;

            //**** field define
            data.m_Desc = Dataset.DecodeFromUtf8(q.RawGetString("Desc"));




            return data;
        }

        //**** id
        public static UserFeedbackType Get(int id)
        {
            // Id 0 means no row and returns null without a lookup.
            if (id == 0)
            {
                return null;
            }

            UserFeedbackType data = null;
            if (m_idCache.TryGetValue(id, out data, true))
            {
                return data;
            }

            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;            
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
                    // Caching before returning lets the next Get for this id be answered by the
                    // cache lookup above.
                    m_idCache.Add(id, data);
                    return data;
                }
            }

            return null;
		}

    }
}
