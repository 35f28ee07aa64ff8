/*
 * Maps each integer-keyed row of the UniqTierProperty Lua dataset to a read-only object with a
 * decoded Name and an int array read from the UniqAffix column, cached by id in a static
 * dictionary. ReadOne copies Name and then calls the delegate exposed by UniqTierPropertyEx, which
 * runs LoadUniqAffixs to fill the array. Get and CacheAll fill the cache through ReadOne, and
 * Reload and ClearCache empty it along with the key list.
 */
namespace Database
{
	public class UniqTierProperty 
	{
        // db file name
        private const string DBName = "UniqTierProperty";

        #region Field defines
        private int m_id;
        public int id { 
            get {
                return m_id;
            }
        }

        /// <summary>
        /// Holds the Name column after Dataset.DecodeFromUtf8 has been applied to it in ReadOne.
        /// </summary>
        private string m_Name = string.Empty;
        public string Name { 
            get {
                return m_Name;
            }
        }
        #endregion


        /// <summary>
        /// Key list filled lazily by GetKeys and reset to null by ClearCache.
        /// </summary>
        private static System.Collections.Generic.List<int> m_ids = null;
        //**** member fields 
        int [] m_uniqAffixs;

        //**** id : UniqTierProperty
        static Common.Collections.Generic.Lit.Dictionary<int, UniqTierProperty> m_idCache = 
			new Common.Collections.Generic.Lit.Dictionary<int, UniqTierProperty>();

        public static Common.Collections.Generic.Lit.Dictionary<int, UniqTierProperty> idCacheData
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

        /// <summary>
        /// Runs once before first static use; the dataset is registered as auto-loaded only if Load
        /// succeeds.
        /// </summary>
        static UniqTierProperty()
        {
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(UniqTierProperty));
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
            return 0;
        }

        /// <summary>
        /// With sort false the shared cached list is returned, so changes to it persist; with sort
        /// true a sorted copy is returned instead.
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
        private static UniqTierProperty ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            // A non-table row yields null, so nothing is cached for it.
            if (q.IsTable() == false)
            {
                return null;
            }

            var data = new UniqTierProperty();
            data.m_id = id;

            //**** field define
            data.m_Name = Dataset.DecodeFromUtf8(q.RawGetString("Name"));

            // The UniqAffix column is parsed by the delegate from UniqTierPropertyEx; if that
            // delegate is null, uniqAffixs stays null.
            if (UniqTierPropertyEx.onLoadComplexField_UniqAffix != null)
            {
                UniqTierPropertyEx.onLoadComplexField_UniqAffix(data, q);
            }
            


            return data;
        }

        //**** id
        public static UniqTierProperty Get(int id)
        {
            // Id 0 means no row and returns null without a lookup.
            if (id == 0)
            {
                return null;
            }

            UniqTierProperty data = null;
            if (m_idCache.TryGetValue(id, out data))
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
                    m_idCache.Add(id, data);
                    return data;
                }
            }

            return null;
		}

        /// <summary>
        /// Null when the UniqAffix column is missing; a zero-length array when the column is an
        /// empty table.
        /// </summary>
        public int[] uniqAffixs
        {
            get { return m_uniqAffixs; }
        }


        /// <summary>
        /// Each UniqAffix element is itself a table, and only its first value is kept; for example,
        /// {{101}, {102, 5}} gives [101, 102].
        /// </summary>
        internal static void LoadUniqAffixs(UniqTierProperty data, UniLuax.LuaDatabase.Query q)
        {
            UniLua.ILuaState lua = q.LuaState;
            // Restoring the saved top in finally pops what GetField and ReadLuaArray pushed,
            // leaving the row table in place for the query.
            int savetop = lua.GetTop();
            try
            {
                q.GetField("UniqAffix");
                // inline parse
                if (lua.IsTable(-1))
                {
                    Common.DataTable workaround_t = new Common.DataTable();
                    Dataset.ReadLuaArray(lua, workaround_t);
                                        
                    // The array is sized from the element count before the rows are read.
                    data.m_uniqAffixs = new int[workaround_t.GetArrayCount()];
                    for (int i = 0; i < workaround_t.GetArrayCount(); ++i)
                    {
                        Common.DataTable _row_t = workaround_t.GetValue(i).ToTable();
                        data.m_uniqAffixs[i] = _row_t.GetValue(0).ToInteger();
                    }
                }
            }
            finally
            {
                lua.SetTop(savetop);
            }
        }
    }
}
