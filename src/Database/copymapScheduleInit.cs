/*
 * Gives typed, cached access to the rows of the Lua dataset "copymapScheduleInit", which
 * LuaDatabase loads when the type is first touched. Get and CacheAll both build instances through
 * ReadOne. ReadOne copies a row's scalar fields into a new instance and then runs whichever
 * CopymapScheduleInitEx hooks are set, to fill the table-valued fields. Results go into a static
 * id cache shared by Get, CacheAll and idCacheData; ClearCache and Reload empty it along with the
 * cached key list. CacheAll and the field loaders save the Lua stack top and restore it in a
 * finally block, so values they push are dropped even if a read throws.
 */
namespace Database
{
    using Common;
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class CopymapScheduleInit
    {
        /// <summary>
        /// Dataset name; the methods below pass the same literal directly.
        /// </summary>
        private const string DBName = "copymapScheduleInit";
        /// <summary>
        /// The play_show value that means no show group is set; GetShowType skips any field equal
        /// to it.
        /// </summary>
        private const int noShowType = 0;
        private int m_id;
        /// <summary>
        /// Table-valued fields stay null unless the matching loader hook finds a Lua table in the
        /// row.
        /// </summary>
        private Common.DataTable m_addmonster;
        /// <summary>
        /// Filled from the row's "addcollect" field and exposed as addObject.
        /// </summary>
        private Common.DataTable m_addObj;
        private int m_boss;
        private int m_elitenum;
        private int m_fable_challengetime;
        private int m_fable_die;
        private int m_fable_preparetime;
        /// <summary>
        /// These defaults are replaced by RawGetString results when ReadOne builds an instance.
        /// </summary>
        private string m_openthedoor1 = string.Empty;
        private string m_openthedoor2 = string.Empty;
        private string m_openthedoor3 = string.Empty;
        private int m_openthedoor4;
        private Common.DataTable m_pathfinding;
        private int m_play_show1;
        private int m_play_show2;
        private int m_radius;
        /// <summary>
        /// Filled lazily by GetKeys and reset to null by ClearCache, so the next GetKeys call
        /// fetches the keys again.
        /// </summary>
        private static List<int> m_ids = null;
        /// <summary>
        /// Maps each id to the instance built from its row. Get and CacheAll fill it, idCacheData
        /// shares it, and ClearCache empties it.
        /// </summary>
        private static Common.Collections.Generic.Lit.Dictionary<int, CopymapScheduleInit> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, CopymapScheduleInit>();

        /// <summary>
        /// Runs once, before the first use of any static member, so Touch or any other static call
        /// is enough to load the dataset; only a successful load is recorded with DBLoadedItems.
        /// </summary>
        static CopymapScheduleInit()
        {
            if (LuaDatabase.sharedInstance.Load("copymapScheduleInit"))
            {
                DBLoadedItems.MarkAutoLoaded("copymapScheduleInit", typeof(CopymapScheduleInit));
            }
        }

        /// <summary>
        /// Has no body; a call only forces the static constructor, and with it the dataset load, to
        /// have run.
        /// </summary>
        public static void Touch()
        {
        }

        /// <summary>
        /// Makes the same call as Load; both return whatever LuaDatabase reports for loading the
        /// dataset.
        /// </summary>
        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load("copymapScheduleInit");
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load("copymapScheduleInit");
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded("copymapScheduleInit");
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload("copymapScheduleInit");
        }

        /// <summary>
        /// The cache is cleared after reloading so Get does not hand back instances built from the
        /// old data; the reload result is still returned.
        /// </summary>
        public static bool Reload()
        {
            bool flag = LuaDatabase.sharedInstance.Reload("copymapScheduleInit");
            ClearCache();
            return flag;
        }

        /// <summary>
        /// Builds an instance for each table-valued row and returns how many ended up in the cache;
        /// rows that ReadOne rejects are skipped.
        /// </summary>
        public static int CacheAll()
        {
            // Clearing first means rows removed from the dataset do not linger, and Add never
            // meets an id cached earlier.
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState luaState = sharedInstance.GetLuaState();
            // Saved so the finally block can drop the dataset table and anything the loop leaves
            // pushed.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("copymapScheduleInit");
                LuaDatabase.LuaTable_iForEach(luaState, delegate (ILuaState _L, int id) {
                    // The query is built on the stack top, which holds the value the iteration is
                    // on for this id.
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        CopymapScheduleInit init = ReadOne(query, id);
                        if (init != null)
                        {
                            m_idCache.Add(id, init);
                        }
                        return;
                    }
                });
            }
            finally
            {
                // Runs even if a row read throws, so the Lua stack is left at the height it had
                // before the call.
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
        /// Evicts nothing and always returns 0; the cache shrinks only through ClearCache or
        /// Reload.
        /// </summary>
        public static int Sweep(bool force = false)
        {
            return 0;
        }

        /// <summary>
        /// Returns the dataset's integer keys. The first call fetches them from LuaDatabase and
        /// keeps the list in m_ids for later calls, whatever sort and pred those later calls pass.
        /// </summary>
        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("copymapScheduleInit", sort, pred);
            }
            // Without sort, the shared cached list itself is returned, so changing it changes what
            // later calls get.
            List<int> list = m_ids;
            if (sort)
            {
                // With sort, a copy is sorted so the cached order stays as fetched. For example,
                // cached keys 7, 3, 5 give a new list 3, 5, 7, while m_ids keeps 7, 3, 5.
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
        /// Returns the instance for id from the cache, or reads it from the dataset and caches it.
        /// An id of 0 is never looked up and gives null.
        /// </summary>
        public static CopymapScheduleInit Get(int id)
        {
            if (id != 0)
            {
                CopymapScheduleInit initializeInit;
                LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
                if (m_idCache.TryGetValue(id, out initializeInit))
                {
                    return initializeInit;
                }
                // Pushes the row stored under id and returns its stack index.
                int item = sharedInstance.PushDatasetValue("copymapScheduleInit", id);
                ILuaState luaState = sharedInstance.GetLuaState();
                // Only a table becomes an instance. A miss is not cached, so asking again for the
                // same id reads the dataset again.
                if (luaState.IsTable(item))
                {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(item))
                    {
                        initializeInit = ReadOne(query, id);
                        if (initializeInit != null)
                        {
                            m_idCache.Add(id, initializeInit);
                            return initializeInit;
                        }
                    }
                    return null;
                }
                // Pops the non-table value this call pushed, so the stack does not grow with each
                // miss.
                luaState.Remove(item);
            }
            return null;
        }

        /// <summary>
        /// Reads the row's "addcollect" field into m_addObj; a missing or non-table field leaves
        /// m_addObj null.
        /// </summary>
        internal static void LoadComplexField_addObject(CopymapScheduleInit data, LuaDatabase.Query q)
        {
            ILuaState luaState = q.LuaState;
            // Saving the top lets the finally block pop the pushed field whichever path is taken.
            int luaTop = luaState.GetTop();
            try
            {
                q.GetField("addcollect");
                if (luaState.IsTable(-1))
                {
                    data.m_addObj = new Common.DataTable();
                    Dataset.ReadLuaArray(luaState, data.m_addObj);
                }
            }
            finally
            {
                luaState.SetTop(luaTop);
            }
        }

        /// <summary>
        /// Follows the same steps as the addcollect loader, reading the "addmonster" field into
        /// m_addmonster.
        /// </summary>
        internal static void LoadComplexField_addmonster(CopymapScheduleInit data, LuaDatabase.Query q)
        {
            ILuaState luaState = q.LuaState;
            int luaTop = luaState.GetTop();
            try
            {
                q.GetField("addmonster");
                if (luaState.IsTable(-1))
                {
                    data.m_addmonster = new Common.DataTable();
                    Dataset.ReadLuaArray(luaState, data.m_addmonster);
                }
            }
            finally
            {
                luaState.SetTop(luaTop);
            }
        }

        /// <summary>
        /// Assigns whatever Dataset.LoadArray returns for "pathfinding", with no table check of its
        /// own.
        /// </summary>
        internal static void LoadComplexField_pathfinding(CopymapScheduleInit data, LuaDatabase.Query q)
        {
            data.m_pathfinding = Dataset.LoadArray("pathfinding", q);
        }

        /// <summary>
        /// Builds one instance from the row that q points at, or returns null if that value is not
        /// a table.
        /// </summary>
        private static CopymapScheduleInit ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
            {
                return null;
            }
            // Scalar fields are copied first, so the hooks below see an instance that already
            // holds them.
            CopymapScheduleInit init = new CopymapScheduleInit {
                m_id = id,
                m_boss = q.RawGetInt("boss"),
                m_elitenum = q.RawGetInt("elitenum"),
                m_fable_challengetime = q.RawGetInt("fable_challengetime"),
                m_fable_die = q.RawGetInt("fable_die"),
                m_fable_preparetime = q.RawGetInt("fable_preparetime"),
                m_openthedoor1 = q.RawGetString("openthedoor1"),
                m_openthedoor2 = q.RawGetString("openthedoor2"),
                m_openthedoor3 = q.RawGetString("openthedoor3"),
                m_openthedoor4 = q.RawGetInt("openthedoor4"),
                m_play_show1 = q.RawGetInt("play_show1"),
                m_play_show2 = q.RawGetInt("play_show2"),
                m_radius = q.RawGetInt("radius")
            };
            // Hooks run in this fixed order, each only if it is set. CopymapScheduleInitEx assigns
            // only three of the seven (addcollect, pathfinding and addmonster), so elite,
            // progress, coordinate and monster are skipped.
            if (CopymapScheduleInitEx.onLoadComplexField_elite != null)
            {
                CopymapScheduleInitEx.onLoadComplexField_elite(init, q);
            }
            if (CopymapScheduleInitEx.onLoadComplexField_addcollect != null)
            {
                CopymapScheduleInitEx.onLoadComplexField_addcollect(init, q);
            }
            if (CopymapScheduleInitEx.onLoadComplexField_progress != null)
            {
                CopymapScheduleInitEx.onLoadComplexField_progress(init, q);
            }
            if (CopymapScheduleInitEx.onLoadComplexField_coordinate != null)
            {
                CopymapScheduleInitEx.onLoadComplexField_coordinate(init, q);
            }
            if (CopymapScheduleInitEx.onLoadComplexField_pathfinding != null)
            {
                CopymapScheduleInitEx.onLoadComplexField_pathfinding(init, q);
            }
            if (CopymapScheduleInitEx.onLoadComplexField_monster != null)
            {
                CopymapScheduleInitEx.onLoadComplexField_monster(init, q);
            }
            if (CopymapScheduleInitEx.onLoadComplexField_addmonster != null)
            {
                CopymapScheduleInitEx.onLoadComplexField_addmonster(init, q);
            }
            return init;
        }

        /// <summary>
        /// Picks the show type and group: a nonzero play_show1 wins, otherwise a nonzero
        /// play_show2, otherwise null. For example, play_show1 0 and play_show2 4 give ShowType2
        /// with group 4.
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
        /// Exposes the live cache, not a copy; adding or removing entries here changes what Get
        /// returns.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, CopymapScheduleInit> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }

        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public Common.DataTable addmonster
        {
            get
            {
                return this.m_addmonster;
            }
        }

        /// <summary>
        /// Backed by the row's "addcollect" field.
        /// </summary>
        public Common.DataTable addObject
        {
            get
            {
                return this.m_addObj;
            }
        }

        public int boss
        {
            get
            {
                return this.m_boss;
            }
        }

        public int elitenum
        {
            get
            {
                return this.m_elitenum;
            }
        }

        public int fable_challengetime
        {
            get
            {
                return this.m_fable_challengetime;
            }
        }

        public int fable_die
        {
            get
            {
                return this.m_fable_die;
            }
        }

        public int fable_preparetime
        {
            get
            {
                return this.m_fable_preparetime;
            }
        }

        public string openthedoor1
        {
            get
            {
                return this.m_openthedoor1;
            }
        }

        public string openthedoor2
        {
            get
            {
                return this.m_openthedoor2;
            }
        }

        public string openthedoor3
        {
            get
            {
                return this.m_openthedoor3;
            }
        }

        public int openthedoor4
        {
            get
            {
                return this.m_openthedoor4;
            }
        }

        public Common.DataTable pathfinding
        {
            get
            {
                return this.m_pathfinding;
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

        public int radius
        {
            get
            {
                return this.m_radius;
            }
        }

        /// <summary>
        /// The same dataset name as the DBName constant.
        /// </summary>
        public static string DbName
        {
            get
            {
                return "copymapScheduleInit";
            }
        }
    }
}
