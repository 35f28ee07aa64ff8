/*
 * Maps each integer-keyed row of the transformspell Lua dataset to a read-only TransformNewSkill
 * object and caches it by id in a static dictionary. Get builds one row on demand and CacheAll
 * builds every row. Both go through ReadOne, which copies the plain integer columns and then calls
 * the loader delegates published by TransformNewSkillEx to parse the nested array columns. Each
 * loader saves and restores the Lua stack top, so the row table stays where ReadOne's query
 * expects it. Reload and ClearCache drop the cached objects and the key list, so the next Get or
 * GetKeys reads from Lua again.
 */
namespace Database
{
	/// <summary>
	/// All fields are private and are set only by ReadOne and the loaders below, and every public
	/// member is a getter, so a cached object is read-only to callers.
	/// </summary>
	public class TransformNewSkill 
	{
		/// <summary>
		/// Holds a two-element array column such as Paladin or Wizard: element 0 becomes
		/// transformId and element 1 becomes transformGetId.
		/// </summary>
		public class SkillInfo
		{
			public int transformId;
			public int transformGetId;
		}
		
		/// <summary>
		/// One row of the BaseInfo column, filled from its six positional elements in declaration
		/// order, from 0 = baseCd through 5 = properValue2.
		/// </summary>
		public class BaseInfo
		{
			public int baseCd;
			public int baseLast;
			public int properKey1;
			public float properValue1;
			public int properKey2;
			public float properValue2;
		}
		
        // db file name
        private const string DBName = "transformspell";

        #region Field defines
        private int m_id;
        public int id { 
            get {
                return m_id;
            }
        }

        private int m_Assassin_zx;
        public int Assassin_zx { 
            get {
                return m_Assassin_zx;
            }
        }

        private int m_CardPoint;
        public int CardPoint { 
            get {
                return m_CardPoint;
            }
        }

        private int m_Equal_order;
        public int Equal_order { 
            get {
                return m_Equal_order;
            }
        }

        private int m_Lv;
        public int Lv { 
            get {
                return m_Lv;
            }
        }

        private int m_Paladin_zx;
        public int Paladin_zx { 
            get {
                return m_Paladin_zx;
            }
        }

        private int m_SoulReaper_zx;
        public int SoulReaper_zx { 
            get {
                return m_SoulReaper_zx;
            }
        }

        private int m_Wizard_zx;
        public int Wizard_zx { 
            get {
                return m_Wizard_zx;
            }
        }
        #endregion


        /// <summary>
        /// Key list that GetKeys fetches lazily and shares across calls; ClearCache resets it to
        /// null so the next GetKeys fetches it again.
        /// </summary>
        private static System.Collections.Generic.List<int> m_ids = null;
        //**** member fields 
        TProperty [] m_props;
        /// <summary>
        /// Each skill object stays null when its column is absent or is not a table. The column
        /// names differ from the field names: Paladin fills m_KnightSkill, Wizard fills
        /// m_magicianSkill and Assassin fills m_bravoSkill.
        /// </summary>
        TransformNewSkill.SkillInfo m_KnightSkill;
        TransformNewSkill.SkillInfo m_magicianSkill;
        TransformNewSkill.SkillInfo m_bravoSkill;
        TransformNewSkill.SkillInfo m_soulReaperSkill;
        /// <summary>
        /// m_props and m_baseInfo are null when their column is missing, but they are zero-length
        /// arrays when the column is an empty table.
        /// </summary>
        TransformNewSkill.BaseInfo [] m_baseInfo;

        //**** id : TransformNewSkill
        static Common.Collections.Generic.Lit.Dictionary<int, TransformNewSkill> m_idCache = 
			new Common.Collections.Generic.Lit.Dictionary<int, TransformNewSkill>();

        /// <summary>
        /// Exposes the live cache object, not a copy, so entries added later by Get or CacheAll
        /// show up through it, and ClearCache empties it.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, TransformNewSkill> idCacheData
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
        /// Runs once, before the first use of any static member, so calling Touch is enough to
        /// trigger it. The dataset is registered in DBLoadedItems only when the load reports
        /// success.
        /// </summary>
        static TransformNewSkill()
        {
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(TransformNewSkill));
            }
        }

        /// <summary>
        /// Makes the same call as Load; both return what LuaDatabase.Load reports for this dataset
        /// name.
        /// </summary>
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
            // Runs after the reload so that objects built from the old data are not returned by
            // Get; the cache is cleared even when the reload fails.
            ClearCache();
            return ret;
        }

        public static string DbName
        {
            get { return DBName; }
        }

        /// <summary>
        /// Rebuilds the whole cache from the dataset and returns how many rows became objects. Rows
        /// whose value is not a table are skipped, so the count can be lower than the number of
        /// keys.
        /// </summary>
        public static int CacheAll()
        {
            ClearCache();

            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
            UniLua.ILuaState lua = db.GetLuaState();
            // The saved stack top is restored in finally, which pops the pushed dataset and
            // anything the iteration left behind, even if ReadOne throws.
            int save_top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                UniLuax.LuaDatabase.LuaTable_iForEach(lua, (UniLua.ILuaState _L, int id) =>
                {
                    // Inside the callback for each id, the query reads the value at stack index
                    // -1, the top of the Lua stack.
                    using (UniLuax.LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        var data = ReadOne(q, id);
                        if (data != null)
                        {
                            // The cache was cleared at the start, so after this pass it holds only
                            // rows read in this pass.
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

        /// <summary>
        /// Returns 0 and leaves the cache unchanged.
        /// </summary>
        public static int Sweep(bool force = false)
        {              
            return 0;
        }

        /// <summary>
        /// Returns the dataset's integer keys. The list is fetched once, using the sort and pred of
        /// that first call, kept in m_ids and reused by later calls. With sort false the shared
        /// cached list itself is returned, so changing it changes what later calls return. With
        /// sort true a copy is sorted and returned, and m_ids is left untouched.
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
                // Without a comparison the copy is sorted ascending; for example, keys 30, 10, 20
                // come back as 10, 20, 30.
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
        private static TransformNewSkill ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            // Returns null for a row that is not a table, and callers then cache nothing for that
            // id.
            if (q.IsTable() == false)
            {
                return null;
            }

            var data = new TransformNewSkill();
            // The id comes from the caller's key, not from a column in the row.
            data.m_id = id;

            //**** field define
            data.m_Assassin_zx = q.RawGetInt("Assassin_zx");
            data.m_CardPoint = q.RawGetInt("CardPoint");
            data.m_Equal_order = q.RawGetInt("Equal_order");
            data.m_Lv = q.RawGetInt("Lv");
            data.m_Paladin_zx = q.RawGetInt("Paladin_zx");
            data.m_SoulReaper_zx = q.RawGetInt("SoulReaper_zx");
            data.m_Wizard_zx = q.RawGetInt("Wizard_zx");

            // Each loader delegate parses one nested column and writes its result straight into
            // data. A null delegate leaves its field at the default, null.
            if (TransformNewSkillEx.onLoadComplexField_Assassin != null)
            {
                TransformNewSkillEx.onLoadComplexField_Assassin(data, q);
            }

            if (TransformNewSkillEx.onLoadComplexField_Paladin != null)
            {
                TransformNewSkillEx.onLoadComplexField_Paladin(data, q);
            }

            if (TransformNewSkillEx.onLoadComplexField_SoulReaper != null)
            {
                TransformNewSkillEx.onLoadComplexField_SoulReaper(data, q);
            }

            if (TransformNewSkillEx.onLoadComplexField_Property != null)
            {
                TransformNewSkillEx.onLoadComplexField_Property(data, q);
            }

            if (TransformNewSkillEx.onLoadComplexField_Wizard != null)
            {
                TransformNewSkillEx.onLoadComplexField_Wizard(data, q);
            }

            if (TransformNewSkillEx.onLoadComplexField_BaseInfo != null)
            {
                TransformNewSkillEx.onLoadComplexField_BaseInfo(data, q);
            }
            


            return data;
        }

        //**** id
        public static TransformNewSkill Get(int id)
        {
            // Id 0 is treated as no row: it returns null without consulting the cache or Lua.
            if (id == 0)
            {
                return null;
            }

            TransformNewSkill data = null;
            if (m_idCache.TryGetValue(id, out data))
            {
                return data;
            }

            UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;            
            // Pushes the row value for id and returns the stack index it sits at; that same index
            // is used for both the type check and the query.
            int count = db.PushDatasetValue(DBName, id);
            UniLua.ILuaState lua = db.GetLuaState();
            // A missing or non-table row is popped here and is not cached, so every later Get for
            // that id queries Lua again.
            if (!lua.IsTable(count))
            {
                lua.Remove(count);
                return null;
            }

            // When a row is read, the object is cached before it is returned, so later calls for
            // the same id return the same instance.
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

        public TProperty[] props
        {
            get { return m_props; }
        }
        public TransformNewSkill.SkillInfo knightSkill
        {
            get { return m_KnightSkill; }
        }
        public TransformNewSkill.SkillInfo magicianSkill
        {
            get { return m_magicianSkill; }
        }
        public TransformNewSkill.SkillInfo bravoSkill
        {
            get { return m_bravoSkill; }
        }
        public TransformNewSkill.SkillInfo soulReaperSkill
        {
            get { return m_soulReaperSkill; }
        }
        public TransformNewSkill.BaseInfo [] baseInfo
        {
            get { return m_baseInfo; }
        }

        /// <summary>
        /// Loads the Paladin column into knightSkill. For example, Paladin = {1201, 1202} gives
        /// transformId 1201 and transformGetId 1202; any further elements are ignored.
        /// </summary>
        internal static void onLoadKnight_Skill(TransformNewSkill data, UniLuax.LuaDatabase.Query q)
        {
            UniLua.ILuaState lua = q.LuaState;
            // The top is saved because GetField and ReadLuaArray push onto the shared stack.
            // Restoring it in finally leaves the row table where the query and the later loaders
            // expect it.
            int savetop = lua.GetTop();
            try
            {
                // GetField pushes the column value, which the IsTable check and ReadLuaArray then
                // read at index -1.
                q.GetField("Paladin");
                // inline parse
                if (lua.IsTable(-1))
                {
                    Common.DataTable workaround_t = new Common.DataTable();
                    Dataset.ReadLuaArray(lua, workaround_t);
                                        
                    data.m_KnightSkill = new TransformNewSkill.SkillInfo();
                    data.m_KnightSkill.transformId = workaround_t.GetValue(0).ToInteger();
                    data.m_KnightSkill.transformGetId = workaround_t.GetValue(1).ToInteger();
                }
            }
            finally
            {
                lua.SetTop(savetop);
            }
        }
        /// <summary>
        /// Follows the same pattern as onLoadKnight_Skill, reading the Wizard column into
        /// magicianSkill.
        /// </summary>
        internal static void onLoadMagician_Skill(TransformNewSkill data, UniLuax.LuaDatabase.Query q)
        {
            UniLua.ILuaState lua = q.LuaState;
            int savetop = lua.GetTop();
            try
            {
                q.GetField("Wizard");
                // inline parse
                if (lua.IsTable(-1))
                {
                    Common.DataTable workaround_t = new Common.DataTable();
                    Dataset.ReadLuaArray(lua, workaround_t);
                                        
                    data.m_magicianSkill = new TransformNewSkill.SkillInfo();
                    data.m_magicianSkill.transformId = workaround_t.GetValue(0).ToInteger();
                    data.m_magicianSkill.transformGetId = workaround_t.GetValue(1).ToInteger();
                }
            }
            finally
            {
                lua.SetTop(savetop);
            }
        }
        /// <summary>
        /// Follows the same pattern as onLoadKnight_Skill, reading the Assassin column into
        /// bravoSkill.
        /// </summary>
        internal static void onLoadBravot_Skill(TransformNewSkill data, UniLuax.LuaDatabase.Query q)
        {
            UniLua.ILuaState lua = q.LuaState;
            int savetop = lua.GetTop();
            try
            {
                q.GetField("Assassin");
                // inline parse
                if (lua.IsTable(-1))
                {
                    Common.DataTable workaround_t = new Common.DataTable();
                    Dataset.ReadLuaArray(lua, workaround_t);
                                        
                    data.m_bravoSkill = new TransformNewSkill.SkillInfo();
                    data.m_bravoSkill.transformId = workaround_t.GetValue(0).ToInteger();
                    data.m_bravoSkill.transformGetId = workaround_t.GetValue(1).ToInteger();
                }
            }
            finally
            {
                lua.SetTop(savetop);
            }
        }
        /// <summary>
        /// Follows the same pattern as onLoadKnight_Skill, reading the SoulReaper column into
        /// soulReaperSkill.
        /// </summary>
        internal static void onLoadSoulReaper_Skill(TransformNewSkill data, UniLuax.LuaDatabase.Query q)
        {
            UniLua.ILuaState lua = q.LuaState;
            int savetop = lua.GetTop();
            try
            {
                q.GetField("SoulReaper");
                // inline parse
                if (lua.IsTable(-1))
                {
                    Common.DataTable workaround_t = new Common.DataTable();
                    Dataset.ReadLuaArray(lua, workaround_t);
                                        
                    data.m_soulReaperSkill = new TransformNewSkill.SkillInfo();
                    data.m_soulReaperSkill.transformId = workaround_t.GetValue(0).ToInteger();
                    data.m_soulReaperSkill.transformGetId = workaround_t.GetValue(1).ToInteger();
                }
            }
            finally
            {
                lua.SetTop(savetop);
            }
        }
        /// <summary>
        /// Loads the Property column, an array of rows in which each row is a three-element table
        /// {id, value, calcType}.
        /// </summary>
        internal static void onLoadTransformr_Props(TransformNewSkill data, UniLuax.LuaDatabase.Query q)
        {
            UniLua.ILuaState lua = q.LuaState;
            int savetop = lua.GetTop();
            try
            {
                q.GetField("Property");
                // inline parse
                if (lua.IsTable(-1))
                {
                    Common.DataTable workaround_t = new Common.DataTable();
                    Dataset.ReadLuaArray(lua, workaround_t);
                                        
                    // The array length follows the element count; for example, {{3, 0.5, 1}, {7,
                    // 12, 0}} gives two entries.
                    data.m_props = new TProperty[workaround_t.GetArrayCount()];
                    for (int i = 0; i < workaround_t.GetArrayCount(); ++i)
                    {
                        data.m_props[i] = new TProperty();
                        Common.DataTable _row_t = workaround_t.GetValue(i).ToTable();
                        data.m_props[i].id = _row_t.GetValue(0).ToInteger();
                        data.m_props[i].value = (float)_row_t.GetValue(1).ToNumber();
                        // Any nonzero calcType means true. For the rows above, the first entry
                        // gets value 0.5f and calcType true, and the second gets 12f and false.
                        data.m_props[i].calcType = _row_t.GetValue(2).ToInteger() == 0 ? false : true;
                    }
                }
            }
            finally
            {
                lua.SetTop(savetop);
            }
        }
        /// <summary>
        /// Loads the BaseInfo column, an array of six-element rows mapped by position. For example,
        /// {5, 10, 1, 0.2, 2, 0.3} gives baseCd 5, baseLast 10, properKey1 1, properValue1 0.2f,
        /// properKey2 2 and properValue2 0.3f.
        /// </summary>
        internal static void onLoadTransformr_BaseInfo(TransformNewSkill data, UniLuax.LuaDatabase.Query q)
        {
            UniLua.ILuaState lua = q.LuaState;
            int savetop = lua.GetTop();
            try
            {
                q.GetField("BaseInfo");
                // inline parse
                if (lua.IsTable(-1))
                {
                    Common.DataTable workaround_t = new Common.DataTable();
                    Dataset.ReadLuaArray(lua, workaround_t);
                                        
                    data.m_baseInfo = new TransformNewSkill.BaseInfo[workaround_t.GetArrayCount()];
                    for (int i = 0; i < workaround_t.GetArrayCount(); ++i)
                    {
                        data.m_baseInfo[i] = new TransformNewSkill.BaseInfo();
                        Common.DataTable _row_t = workaround_t.GetValue(i).ToTable();
                        data.m_baseInfo[i].baseCd = _row_t.GetValue(0).ToInteger();
                        data.m_baseInfo[i].baseLast = _row_t.GetValue(1).ToInteger();
                        data.m_baseInfo[i].properKey1 = _row_t.GetValue(2).ToInteger();
                        // Number columns are read as double through ToNumber and narrowed to
                        // float, so any precision beyond float is lost.
                        data.m_baseInfo[i].properValue1 = (float)_row_t.GetValue(3).ToNumber();
                        data.m_baseInfo[i].properKey2 = _row_t.GetValue(4).ToInteger();
                        data.m_baseInfo[i].properValue2 = (float)_row_t.GetValue(5).ToNumber();
                    }
                }
            }
            finally
            {
                // Popping back to the saved top also discards what GetField pushed when the column
                // was absent.
                lua.SetTop(savetop);
            }
        }
    }
}
