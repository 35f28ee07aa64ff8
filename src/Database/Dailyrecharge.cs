/*
 * Reads the daily top-up tier dataset from the Lua database into records that are cached by id.
 * The static constructor loads the dataset the first time the type is touched. Get reads a single
 * row on demand and keeps it, CacheAll reads every row in one pass, and GetKeys lists the row ids.
 * Reload and ClearCache empty both caches, so later calls read the data again. GetDailyItemByDay
 * walks the sorted ids through Get and keeps the tiers whose day matches.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One tier of the daily top-up rewards, keyed by tier id (ids rise with diamond).
    /// day is the DayOfWeek it belongs to (0 = Sunday); reward rows are {item id, count, career, effect}.
    /// </summary>
    public class Dailyrecharge
    {
        const string DBName = "dailyrecharge";

        int m_id;
        int m_day;
        int m_diamond;
        Reward[] m_reward;

        /// <summary>
        /// Row ids in dataset order; null until GetKeys first fetches them, and reset to null by
        /// ClearCache.
        /// </summary>
        static List<int> m_ids = null;
        /// <summary>
        /// Records by id, filled lazily by Get or all at once by CacheAll.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, Dailyrecharge> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Dailyrecharge>();

        static Dailyrecharge()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Dailyrecharge));
        }

        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            // Clearing after the reload makes sure no record built from the old data is returned
            // again.
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            // The cache starts empty, so the Add in the loop cannot collide with an id that an
            // earlier Get already stored.
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            // The saved height lets the finally block drop the pushed dataset and anything left on
            // the stack, even when reading a row throws.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    // The query works on the value at the stack top for this id; ReadOne returns
                    // null for a non-table value, and that id is left uncached.
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        Dailyrecharge rec = ReadOne(q, id);
                        if (rec != null)
                            m_idCache.Add(id, rec);
                    }
                });
            }
            finally
            {
                db.SetLuaTop(top);
            }
            return m_idCache.Count;
        }

        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }

        // The unsorted list is the cached one; sort gives a sorted copy.
        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, false, null);

            // The unsorted result is the cached list itself, so a caller that changes it also
            // changes what later calls return.
            var ret = m_ids;
            if (sort)
            {
                ret = new List<int>(m_ids);
                if (pred == null)
                    ret.Sort();
                else
                    ret.Sort(pred);
            }
            return ret;
        }

        // Id 0 is never a row.
        public static Dailyrecharge Get(int id)
        {
            if (id == 0)
                return null;

            Dailyrecharge rec = null;
            if (m_idCache.TryGetValue(id, out rec))
                return rec;

            var db = LuaDatabase.sharedInstance;
            int index = db.PushDatasetValue(DBName, id);
            var L = db.GetLuaState();
            // An id with no row gives a non-table value. Null is returned without caching, so the
            // next call for that id looks it up again.
            if (!L.IsTable(index))
            {
                L.Remove(index); // remove invalid value from Lua stack
                return null;
            }
            using (LuaDatabase.Query q = db.CreateQuery(index))
            {
                rec = ReadOne(q, id);
                if (rec != null)
                {
                    m_idCache.Add(id, rec);
                    return rec;
                }
            }
            return null;
        }

        static Dailyrecharge ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new Dailyrecharge();
            rec.m_id = id;
            // A weekday number compared with (int)DayOfWeek in GetDailyItemByDay.
            rec.m_day = q.RawGetInt("day");
            rec.m_diamond = q.RawGetInt("diamond");
            rec.m_reward = ReadReward(Dataset.LoadArray("reward", q));
            return rec;
        }

        public int id { get { return m_id; } }
        public int diamond { get { return m_diamond; } }
        public Reward[] reward { get { return m_reward; } }

        static Reward[] ReadReward(DataTable table)
        {
            if (table == null)
                return null;

            // One Reward for each entry of the array. Each entry is a row whose columns are read
            // by position, 0 to 3.
            var arr = new Reward[table.GetArrayCount()];
            for (int i = 0; i < arr.Length; i++)
            {
                DataTable row = table.GetTable(i);
                arr[i] = new Reward();
                arr[i].id = row.GetInteger(0);
                arr[i].param = row.GetInteger(1);
                arr[i].carrer = row.GetInteger(2);
                // Effect is true only when a fourth column exists and converts to true; a row with
                // three columns gives false.
                arr[i].effect = row.GetValue(3) != null && row.GetValue(3).ToBoolean();
            }
            return arr;
        }

        /// <summary>
        /// The tiers of one weekday in id order, or null when the day has none.
        /// </summary>
        public static List<Dailyrecharge> GetDailyItemByDay(DayOfWeek day)
        {
            List<Dailyrecharge> list = null;
            // Sorted ids give rising id order. For DayOfWeek.Monday (1), only rows with day 1 are
            // added.
            var keys = GetKeys(true);
            for (int i = 0; i < keys.Count; i++)
            {
                var rec = Get(keys[i]);
                if (rec == null || rec.m_day != (int)day)
                    continue;

                if (list == null)
                    list = new List<Dailyrecharge>();
                list.Add(rec);
            }
            return list;
        }
    }
}
