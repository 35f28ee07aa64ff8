/*
 * Loads the "warriortrial" Lua dataset as one Warriortrial record per integer id. Records are
 * cached either one at a time by Get or all at once by CacheAll. ReadOne copies the plain fields
 * from a row and then calls whichever hooks WarriortrialEx holds for complex fields; the
 * firstkillaward hook fills an array of id and count pairs. GetKeys caches the dataset's key list,
 * and ClearCache, which CacheAll and Reload both call, drops the records and that list together.
 * The static constructor loads the dataset on first use of the class.
 */
namespace Database
{
    using Common;
    using Common.Collections.Generic.Lit;
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class Warriortrial
    {
        /// <summary>
        /// Key list cached by the first GetKeys call; null means it has not been fetched yet.
        /// </summary>
        private static List<int> m_ids;
        /// <summary>
        /// Records keyed by id, filled lazily by Get or in bulk by CacheAll.
        /// </summary>
        private static Common.Collections.Generic.Lit.Dictionary<int, Warriortrial> m_idCache;
        private int m_id;
        private string m_name;
        private int m_attack;
        private int m_bossid;
        private int m_buff;
        private int m_coinnum;
        private int m_drop;
        private int m_exp;
        private int m_mapid;
        private int m_maxTime;
        private int m_petattack;
        /// <summary>
        /// Stays null when the row has no firstkillaward table.
        /// </summary>
        private Firstkillaward[] m_firstkillaward;
        private const string DBName = "warriortrial";

        static Warriortrial()
        {
            m_ids = null;
            m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Warriortrial>();
            if (LuaDatabase.sharedInstance.Load("warriortrial"))
            {
                DBLoadedItems.MarkAutoLoaded("warriortrial", typeof(Warriortrial));
            }
        }

        public Warriortrial()
        {
            this.m_name = string.Empty;
        }

        public static int CacheAll()
        {
            // Clearing first means every id is added to an empty cache, so rows Get has already
            // cached are not added a second time.
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState lua = sharedInstance.GetLuaState();
            // The Lua stack top is saved so the finally block can pop the pushed dataset table,
            // and whatever the iteration left, even if reading a row throws.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("warriortrial");
                // For each integer id in the dataset, a query on stack index -1 is handed to
                // ReadOne. Rows that are not tables are skipped, so the returned count can be
                // lower than the number of keys.
                LuaDatabase.LuaTable_iForEach(lua, delegate (ILuaState _L, int id) {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        Warriortrial data = ReadOne(query, id);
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

        public static Warriortrial Get(int id)
        {
            // Id 0 is the no-record value and returns null at once.
            if (id == 0)
            {
                return null;
            }
            Warriortrial data = null;
            if (m_idCache.TryGetValue(id, out data))
            {
                return data;
            }
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            // PushDatasetValue returns the stack index of the value it pushed for this id, which
            // the checks below use.
            int index = sharedInstance.PushDatasetValue("warriortrial", id);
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
            // The first call's sort and pred are passed to GetDatasetIKeys, and the list it
            // returns is kept for all later calls.
            if (m_ids == null)
            {
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("warriortrial", sort, pred);
            }
            // Without sort, the shared cached list itself is returned, so a caller that modifies
            // it changes what later calls get.
            List<int> list = m_ids;
            if (sort)
            {
                // With sort, a copy is sorted, by pred when one is given and otherwise in
                // ascending order, so the cached list keeps its order. For example, a cached list
                // 5, 9, 2 yields a new list 2, 5, 9.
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
            return LuaDatabase.sharedInstance.Load("warriortrial");
        }

        /// <summary>
        /// Returns null when the query does not point at a table.
        /// </summary>
        private static Warriortrial ReadOne(LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                Warriortrial trial = new Warriortrial();
                trial.m_id = id;
                trial.m_attack = q.RawGetInt("attack");
                trial.m_bossid = q.RawGetInt("bossid");
                trial.m_buff = q.RawGetInt("buff");
                trial.m_coinnum = q.RawGetInt("coinnum");
                trial.m_drop = q.RawGetInt("drop");
                trial.m_exp = q.RawGetInt("exp");
                trial.m_mapid = q.RawGetInt("mapid");
                trial.m_maxTime = q.RawGetInt("maxTime");
                // Only name is decoded with DecodeFromUtf8; the numeric fields are read as ints.
                trial.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
                trial.m_petattack = q.RawGetInt("petattack");
                // Each hook is read once into a local and called only when it is not null.
                // WarriortrialEx assigns only the Coordinate and firstkillaward hooks, so the
                // golden, gold and purple calls are skipped.
                WarriortrialEx.LoadComplexField field = WarriortrialEx.onLoadComplexField_golden;
                if (field != null)
                {
                    field(trial, q);
                }
                WarriortrialEx.LoadComplexField onLoadComplexField_gold = WarriortrialEx.onLoadComplexField_gold;
                if (onLoadComplexField_gold != null)
                {
                    onLoadComplexField_gold(trial, q);
                }
                WarriortrialEx.LoadComplexField onLoadComplexField_Coordinate = WarriortrialEx.onLoadComplexField_Coordinate;
                if (onLoadComplexField_Coordinate != null)
                {
                    onLoadComplexField_Coordinate(trial, q);
                }
                WarriortrialEx.LoadComplexField onLoadComplexField_firstkillaward = WarriortrialEx.onLoadComplexField_firstkillaward;
                if (onLoadComplexField_firstkillaward != null)
                {
                    onLoadComplexField_firstkillaward(trial, q);
                }
                WarriortrialEx.LoadComplexField onLoadComplexField_purple = WarriortrialEx.onLoadComplexField_purple;
                if (onLoadComplexField_purple != null)
                {
                    onLoadComplexField_purple(trial, q);
                }
                return trial;
            }
            return null;
        }

        public static bool Reload()
        {
            // The cache and the key list are cleared whatever Reload returns.
            bool flag = LuaDatabase.sharedInstance.Reload("warriortrial");
            ClearCache();
            return flag;
        }

        /// <summary>
        /// Reports 0 and leaves the cache as it is.
        /// </summary>
        public static int Sweep(bool force = false)
        {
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
            return LuaDatabase.sharedInstance.Unload("warriortrial");
        }

        public static bool EnsureLoaded()
        {
            // Makes the same Load call as Load and returns its result.
            return LuaDatabase.sharedInstance.Load("warriortrial");
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded("warriortrial");
        }

        /// <summary>
        /// Hooked in as the Coordinate handler. Its body reads nothing, so the record gets no value
        /// from it.
        /// </summary>
        internal static void onLoadComplexField_Coordinate(Warriortrial data, LuaDatabase.Query q)
        {
        }

        /// <summary>
        /// Reads firstkillaward as an array of pairs, taking each award's id from index 0 of the
        /// pair and its count from index 1. For example, an entry {1001, 5} becomes an award with
        /// m_id 1001 and m_num 5.
        /// </summary>
        internal static void onLoadComplexField_firstkillaward(Warriortrial data, LuaDatabase.Query q)
        {
            ILuaState luaState = q.LuaState;
            // The top is saved and restored in finally so the value GetField pushes is popped even
            // when the field is not a table or a read throws. This leaves the stack where
            // ReadOne's caller had it.
            int top = luaState.GetTop();
            try
            {
                q.GetField("firstkillaward");
                if (luaState.IsTable(-1))
                {
                    DataTable table = new DataTable();
                    Dataset.ReadLuaArray(luaState, table);
                    // The array is sized to the number of array entries and filled in order, one
                    // award per entry.
                    data.m_firstkillaward = new Firstkillaward[table.GetArrayCount()];
                    for (int i = 0; i < table.GetArrayCount(); i++)
                    {
                        Firstkillaward award = new Firstkillaward();
                        data.m_firstkillaward[i] = award;
                        DataTable entry = table.GetTable(i);
                        award.m_id = entry.GetValue(0).ToInteger();
                        award.m_num = entry.GetValue(1).ToInteger();
                    }
                }
            }
            finally
            {
                luaState.SetTop(top);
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

        public int attack
        {
            get
            {
                return this.m_attack;
            }
        }

        public int bossid
        {
            get
            {
                return this.m_bossid;
            }
        }

        public int buff
        {
            get
            {
                return this.m_buff;
            }
        }

        public int coinnum
        {
            get
            {
                return this.m_coinnum;
            }
        }

        public int drop
        {
            get
            {
                return this.m_drop;
            }
        }

        public int exp
        {
            get
            {
                return this.m_exp;
            }
        }

        public int mapid
        {
            get
            {
                return this.m_mapid;
            }
        }

        public int maxTime
        {
            get
            {
                return this.m_maxTime;
            }
        }

        public int petattack
        {
            get
            {
                return this.m_petattack;
            }
        }

        public static string DbName
        {
            get
            {
                return "warriortrial";
            }
        }

        /// <summary>
        /// Exposes the live cache object, so changes made through it affect what Get returns.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Warriortrial> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }

        public Firstkillaward[] firstkillaward
        {
            get
            {
                return this.m_firstkillaward;
            }
        }

        /// <summary>
        /// Holds one first-kill award. Its fields are public and are set directly by the
        /// firstkillaward hook.
        /// </summary>
        public class Firstkillaward
        {
            public int m_id;
            public int m_num;
        }
    }
}
