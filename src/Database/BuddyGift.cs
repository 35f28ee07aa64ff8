/*
 * Loads rows of the "buddy_gift" dataset from the shared LuaDatabase into read-only objects, one
 * per integer id, each holding thirty-four integer columns. Get serves an object from the static
 * m_idCache or, on a miss, pushes the row onto the Lua stack and builds it with ReadOne, caching
 * only rows that are tables. CacheAll rebuilds the cache from every row in one pass, restoring the
 * Lua stack top when it ends. GetKeys keeps a lazily fetched id list that ClearCache and Reload
 * throw away, so the next call reads the dataset again. The static constructor tries to load the
 * dataset when the type is first used.
 */
namespace Database
{
    using Common;
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class BuddyGift
    {
        private int m_id;
        private int m_active_team;
        /// <summary>
        /// The five leader slots and ten mate slots are each read as a pair: a base column and the
        /// same column with "_num" appended.
        /// </summary>
        private int m_leader1;
        private int m_leader1_num;
        private int m_leader2;
        private int m_leader2_num;
        private int m_leader3;
        private int m_leader3_num;
        private int m_leader4;
        private int m_leader4_num;
        private int m_leader5;
        private int m_leader5_num;
        private int m_leader_gift;
        private int m_mate1;
        private int m_mate10;
        private int m_mate10_num;
        private int m_mate1_num;
        private int m_mate2;
        private int m_mate2_num;
        private int m_mate3;
        private int m_mate3_num;
        private int m_mate4;
        private int m_mate4_num;
        private int m_mate5;
        private int m_mate5_num;
        private int m_mate6;
        private int m_mate6_num;
        private int m_mate7;
        private int m_mate7_num;
        private int m_mate8;
        private int m_mate8_num;
        private int m_mate9;
        private int m_mate9_num;
        private int m_mate_gift;
        private int m_pic;
        private const string DBName = "buddy_gift";
        /// <summary>
        /// Shared by Get, CacheAll and idCacheData. An id maps to one instance until ClearCache,
        /// Reload or CacheAll empties the cache, so repeated Get calls return the same object.
        /// </summary>
        private static Common.Collections.Generic.Lit.Dictionary<int, BuddyGift> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, BuddyGift>();
        /// <summary>
        /// Null means the key list has not been fetched. GetKeys fills it and ClearCache resets it
        /// to null.
        /// </summary>
        private static List<int> m_ids = null;

        /// <summary>
        /// Runs once before the type is first used. It tries to load the dataset and calls
        /// DBLoadedItems.MarkAutoLoaded only when Load returns true.
        /// </summary>
        static BuddyGift()
        {
            if (LuaDatabase.sharedInstance.Load("buddy_gift"))
            {
                DBLoadedItems.MarkAutoLoaded("buddy_gift", typeof(Database.BuddyGift));
            }
        }

        public BuddyGift()
        {
        }

        public static int CacheAll()
        {
            // The cache is emptied first, so objects fetched earlier by Get are replaced by new
            // ones built in this pass.
            ClearCache();
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            ILuaState luaState = sharedInstance.GetLuaState();
            // The current stack top is kept so the finally block can drop the pushed dataset and
            // any leftovers, including when a row read throws.
            int luaTop = sharedInstance.GetLuaTop();
            try
            {
                sharedInstance.PushDataset("buddy_gift");
                LuaDatabase.LuaTable_iForEach(luaState, delegate(ILuaState _L, int id) {
                    // Index -1 is the top of the Lua stack, where the callback finds the row being
                    // visited. The query is disposed before the next row.
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
                    {
                        Database.BuddyGift gift = ReadOne(query, id);
                        // Rows that are not tables give null from ReadOne and are skipped, so the
                        // returned count counts table rows only.
                        if (gift != null)
                        {
                            m_idCache.Add(id, gift);
                        }
                    }
                });
            }
            finally
            {
                sharedInstance.SetLuaTop(luaTop);
            }
            // The count is taken from the cache after the pass, so it is the number of rows
            // stored, not the number visited.
            return m_idCache.Count;
        }

        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }

        /// <summary>
        /// No entries are removed, with force or without it, and the result is 0.
        /// </summary>
        public static int Sweep(bool force = false)
        {
            return 0;
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load("buddy_gift");
        }

        public static Database.BuddyGift Get(int id)
        {
            // Id 0 never reaches the cache or the Lua state and gives null.
            if (id == 0)
            {
                return null;
            }
            Database.BuddyGift gift = null;
            if (m_idCache.TryGetValue(id, out gift))
            {
                return gift;
            }
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            // The looked-up value is left on the Lua stack at the returned index, which the
            // non-table branch removes.
            int index = sharedInstance.PushDatasetValue("buddy_gift", id);
            ILuaState luaState = sharedInstance.GetLuaState();
            if (!luaState.IsTable(index))
            {
                // Removing the value keeps the stack balanced. Since the miss is not cached, each
                // request for an absent id repeats this lookup.
                luaState.Remove(index);
                return null;
            }
            // The query reads the row at index, and ReadOne turns it into a new object that is
            // cached under the requested id.
            using (LuaDatabase.Query query = sharedInstance.CreateQuery(index))
            {
                gift = ReadOne(query, id);
                if (gift != null)
                {
                    m_idCache.Add(id, gift);
                    return gift;
                }
            }
            return null;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                // The sort and pred of the first call after a clear go to GetDatasetIKeys. Later
                // calls reuse the stored list whatever they pass.
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys("buddy_gift", sort, pred);
            }
            // With sort false, the stored list itself is returned, and any change a caller makes
            // to it shows up in later calls.
            List<int> list = m_ids;
            // Sorting happens on a copy so the stored list keeps its order. For example, with
            // m_ids holding [7, 3, 5], GetKeys(true) returns [3, 5, 7] and m_ids stays [7, 3, 5].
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
            return LuaDatabase.sharedInstance.IsLoaded("buddy_gift");
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load("buddy_gift");
        }

        public static bool Reload()
        {
            // The cache is cleared after the reload even when it returns false, so objects built
            // from the old data are no longer served.
            bool f = LuaDatabase.sharedInstance.Reload("buddy_gift");
            ClearCache();
            return f;
        }

        private static Database.BuddyGift ReadOne(LuaDatabase.Query q, int id)
        {
            // A non-table value gives null, which the callers treat as no row and leave out of the
            // cache.
            if (!q.IsTable())
            {
                return null;
            }
            // Every column is read with RawGetInt using a key string that must match the dataset
            // column exactly. The order of the assignments does not matter because each field
            // comes from its own key. The id is taken from the caller, not from the row.
            return new Database.BuddyGift { m_id = id, m_active_team = q.RawGetInt("active_team"), m_leader1 = q.RawGetInt("leader1"), m_leader1_num = q.RawGetInt("leader1_num"), m_leader2 = q.RawGetInt("leader2"), m_leader2_num = q.RawGetInt("leader2_num"), m_leader3 = q.RawGetInt("leader3"), m_leader3_num = q.RawGetInt("leader3_num"), m_leader4 = q.RawGetInt("leader4"), m_leader4_num = q.RawGetInt("leader4_num"), m_leader5 = q.RawGetInt("leader5"), m_leader5_num = q.RawGetInt("leader5_num"), m_leader_gift = q.RawGetInt("leader_gift"), m_mate1 = q.RawGetInt("mate1"), m_mate10 = q.RawGetInt("mate10"), m_mate10_num = q.RawGetInt("mate10_num"), m_mate1_num = q.RawGetInt("mate1_num"), m_mate2 = q.RawGetInt("mate2"), m_mate2_num = q.RawGetInt("mate2_num"), m_mate3 = q.RawGetInt("mate3"), m_mate3_num = q.RawGetInt("mate3_num"), m_mate4 = q.RawGetInt("mate4"), m_mate4_num = q.RawGetInt("mate4_num"), m_mate5 = q.RawGetInt("mate5"), m_mate5_num = q.RawGetInt("mate5_num"), m_mate6 = q.RawGetInt("mate6"), m_mate6_num = q.RawGetInt("mate6_num"), m_mate7 = q.RawGetInt("mate7"), m_mate7_num = q.RawGetInt("mate7_num"), m_mate8 = q.RawGetInt("mate8"), m_mate8_num = q.RawGetInt("mate8_num"), m_mate9 = q.RawGetInt("mate9"), m_mate9_num = q.RawGetInt("mate9_num"), m_mate_gift = q.RawGetInt("mate_gift"), m_pic = q.RawGetInt("pic") };
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload("buddy_gift");
        }

        public static void Touch()
        {
        }

        public int active_team
        {
            get
            {
                return this.m_active_team;
            }
        }

        public static string DbName
        {
            get
            {
                return "buddy_gift";
            }
        }

        /// <summary>
        /// Returns the live cache, not a copy. Entries added or removed through it decide what Get
        /// returns or looks up again.
        /// </summary>
        public static Common.Collections.Generic.Lit.Dictionary<int, Database.BuddyGift> idCacheData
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

        /// <summary>
        /// The leaderN and leaderN_num properties expose the paired columns read in ReadOne. Each
        /// returns the value as stored in the row, with no check that the pair is consistent.
        /// </summary>
        public int leader1
        {
            get
            {
                return this.m_leader1;
            }
        }

        public int leader1_num
        {
            get
            {
                return this.m_leader1_num;
            }
        }

        public int leader2
        {
            get
            {
                return this.m_leader2;
            }
        }

        public int leader2_num
        {
            get
            {
                return this.m_leader2_num;
            }
        }

        public int leader3
        {
            get
            {
                return this.m_leader3;
            }
        }

        public int leader3_num
        {
            get
            {
                return this.m_leader3_num;
            }
        }

        public int leader4
        {
            get
            {
                return this.m_leader4;
            }
        }

        public int leader4_num
        {
            get
            {
                return this.m_leader4_num;
            }
        }

        public int leader5
        {
            get
            {
                return this.m_leader5;
            }
        }

        public int leader5_num
        {
            get
            {
                return this.m_leader5_num;
            }
        }

        public int leader_gift
        {
            get
            {
                return this.m_leader_gift;
            }
        }

        /// <summary>
        /// The mate properties follow the same pairing as the leader ones, with ten slots each
        /// backed by a base column and a "_num" column.
        /// </summary>
        public int mate1
        {
            get
            {
                return this.m_mate1;
            }
        }

        public int mate10
        {
            get
            {
                return this.m_mate10;
            }
        }

        public int mate10_num
        {
            get
            {
                return this.m_mate10_num;
            }
        }

        public int mate1_num
        {
            get
            {
                return this.m_mate1_num;
            }
        }

        public int mate2
        {
            get
            {
                return this.m_mate2;
            }
        }

        public int mate2_num
        {
            get
            {
                return this.m_mate2_num;
            }
        }

        public int mate3
        {
            get
            {
                return this.m_mate3;
            }
        }

        public int mate3_num
        {
            get
            {
                return this.m_mate3_num;
            }
        }

        public int mate4
        {
            get
            {
                return this.m_mate4;
            }
        }

        public int mate4_num
        {
            get
            {
                return this.m_mate4_num;
            }
        }

        public int mate5
        {
            get
            {
                return this.m_mate5;
            }
        }

        public int mate5_num
        {
            get
            {
                return this.m_mate5_num;
            }
        }

        public int mate6
        {
            get
            {
                return this.m_mate6;
            }
        }

        public int mate6_num
        {
            get
            {
                return this.m_mate6_num;
            }
        }

        public int mate7
        {
            get
            {
                return this.m_mate7;
            }
        }

        public int mate7_num
        {
            get
            {
                return this.m_mate7_num;
            }
        }

        public int mate8
        {
            get
            {
                return this.m_mate8;
            }
        }

        public int mate8_num
        {
            get
            {
                return this.m_mate8_num;
            }
        }

        public int mate9
        {
            get
            {
                return this.m_mate9;
            }
        }

        public int mate9_num
        {
            get
            {
                return this.m_mate9_num;
            }
        }

        public int mate_gift
        {
            get
            {
                return this.m_mate_gift;
            }
        }

        public int pic
        {
            get
            {
                return this.m_pic;
            }
        }
    }
}
