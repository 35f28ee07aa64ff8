/*
 * Exposes the "MonthCard" Lua dataset as typed records keyed by integer id, with a lazily filled
 * static cache. Get reads one row on demand and CacheAll reads every row; both go through ReadOne,
 * which copies level and then calls the stage1, stage2 and firstday hooks published by MonthCardEx
 * to parse the three reward lists. Every Lua access saves the stack top and restores it afterwards
 * so the shared Lua state stays balanced. GetReward then picks one of the parsed reward arrays by
 * day number.
 */
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;
using Common;
using Common.Collections.Generic.Lit;
using UnityEngine;

namespace Database
{
    public class MonthCard
    {
        const string DBName = "MonthCard";
        /// <summary>
        /// One reward entry, filled from a row of four positional values: id, param, carrer and an
        /// optional effect flag.
        /// </summary>
        public class Reward
        {
            public int id;
            public int param;
            public int carrer;
            public bool effect;
        }
        int m_id;
        public int id { get { return m_id; } }
        int m_level;
        public int level { get { return m_level; } }
        /// <summary>
        /// Key list fetched once by GetKeys and reused until ClearCache sets it back to null.
        /// </summary>
        static System.Collections.Generic.List<int> m_ids = null;
        /// <summary>
        /// Records already built, keyed by id; filled by Get on a miss and by CacheAll for the
        /// whole table.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, MonthCard> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, MonthCard>();
        public static string DbName { get { return DBName; } }
        public static Common.Collections.Generic.Lit.Dictionary<int, MonthCard> idCacheData { get { return m_idCache; } }
        
        /// <summary>
        /// Runs once before the first use of any static member, so even calling Touch loads the
        /// dataset; it is recorded in DBLoadedItems only when the load reports success.
        /// </summary>
        static MonthCard()
        {
            // auto load DB
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(MonthCard));
            }
        }
        
        //是否触发静态构造函数
        public static void Touch()
        {
        }
         // 强制数据文件加载（ms级）
        public static bool EnsureLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }
        
        // 加载数据库(可多次调用)
        public static bool Load()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }
        
        // 判断数据库是否已加载
        public static bool IsLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
        }
        
        // 卸载数据库
        public static bool Unload()
        {
            // Only unloads the dataset; the record cache and key list are left untouched by this
            // call.
            return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
        }
        
        // 卸载数据库（强制本地重新加载）
        public static bool Reload()
        {
            bool ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            // Cleared after the reload so Get rebuilds records from the new data instead of
            // returning the old ones.
            ClearCache();
            return ret;
        }
        
        // 缓存数据表所有数据
        public static int CacheAll()
        {
            // Starts from an empty cache, so the returned count is the number of rows that were
            // tables, not a total added to earlier entries.
            ClearCache();
            var db = UniLuax.LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            // Saved so the finally block pops the dataset and anything the iteration left, even
            // when a row throws.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id) {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        // Rows that are not tables yield null and are skipped.
                        MonthCard rec = ReadOne(q, id);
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
        
        // 清除所有缓存
        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }
        // 删除未使用到的缓存数据
        public static int Sweep(bool force = false)
        {
            // No sweeping is done for this table; the cache keeps every record and the result is
            // always 0.
            return 0;
        }
        
        // 所有主键（返回的是LIST内部引用，不可流出函数外部，无tolua导出）
        public static System.Collections.Generic.List<int> GetKeys(bool sort = false, Comparison < int > pred = null)
        {
            // The first call fixes the cached list, passing its own sort and pred to the database;
            // later calls reuse that list whatever arguments they pass.
            if (m_ids == null)
            {
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            var ret = m_ids;
            // A sorted request gets a fresh copy, so sorting never reorders the shared cached
            // list; an unsorted request gets the cached list itself.
            if (sort)
            {
                int count = m_ids.Count;
                ret = new System.Collections.Generic.List<int>(count);
                for (int i = 0; i < count; i++)
                {
                    ret.Add(m_ids[i]);
                }
                if (pred == null)
                    ret.Sort();
                else
                    ret.Sort(pred);
            }
            return ret;
        }
        
        /// <summary>
        /// Builds one record from the row the query points at, or returns null when that value is
        /// not a table. Hooks run in the order stage1, stage2, firstday, and each is skipped if its
        /// getter returns null.
        /// </summary>
        private static MonthCard ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                MonthCard rec = new MonthCard();
                rec.m_id = id;
                rec.m_level = q.RawGetInt("level");
            if (MonthCardEx.onLoadComplexField_stage1 != null) MonthCardEx.onLoadComplexField_stage1(rec, q);
            if (MonthCardEx.onLoadComplexField_stage2 != null) MonthCardEx.onLoadComplexField_stage2(rec, q);
            if (MonthCardEx.onLoadComplexField_firstday != null) MonthCardEx.onLoadComplexField_firstday(rec, q);
                return rec;
            }
            else
            {
                return null;
            }
        }
        // 根据'id'获取一条数据(高效查询)
        public static MonthCard Get(int id)
        {
            // Id 0 is treated as no record and never reaches the cache or the database.
            if (id == 0)
                return null;
            
            MonthCard rec = null;
            if (m_idCache.TryGetValue(id, out rec))
            {
                return rec;
            }
            else
            {
                var db = UniLuax.LuaDatabase.sharedInstance;
                // Pushes the row for this id and returns its stack index, used both for the table
                // check and for the query.
                int top = db.PushDatasetValue(DBName, id);
                var L = db.GetLuaState();
                if (!L.IsTable(top))
                {
                    // A missing or non-table value is popped here so the stack is left as it was
                    // before the push.
                    L.Remove(top); // remove invalid value from Lua stack
                    return null;
                }
                using (UniLuax.LuaDatabase.Query q = db.CreateQuery(top))
                {
                    rec = ReadOne(q, id);
                    if (rec != null)
                    {
                        // Only successfully built records are cached; a failed lookup goes back to
                        // the database on every call.
                        m_idCache.Add(id, rec);
                        return rec;
                    }
                }
            }
            return null;
        }
        
        
        /// <summary>
        /// Chooses the reward list for a day: 0 and 1 give the first-day list, any other day up to
        /// 15 (negatives included) gives stage1, and 16 or more gives stage2. Example: day 15
        /// returns stage1, day 16 returns stage2. The result is null when the matching field was
        /// not a table in the row.
        /// </summary>
        public Reward[] GetReward(int day)
        {
            if(day == 0 || day == 1)
            {
                return m_rewardFirstDay;
            }
            else if(day <= 15)
            {
                return m_rewardStage1;
            }
            else
            {
                return m_rewardStage2;
            }
        }
        Reward[] m_rewardFirstDay;
        Reward[] m_rewardStage1;
        Reward[] m_rewardStage2;
        /// <summary>
        /// Parses the row's "firstday" field into m_rewardFirstDay. The field must be an array of
        /// rows, each read by position as id, param, carrer and an optional effect flag; when the
        /// field is not a table the array is left unset.
        /// </summary>
        internal static void LoadComplexField_firstday(MonthCard data, UniLuax.LuaDatabase.Query q)
        {
            var L = q.LuaState;
            // Restored in finally, which pops the pushed field on every path, exceptions included.
            int top = L.GetTop();
            try
            {
                q.GetField("firstday");
                if (L.IsTable(-1))
                {
                    Common.DataTable temp = new Common.DataTable();
                    Dataset.ReadLuaArray(L, temp);
                    // One Reward per array element, e.g. a field with three rows gives an array of
                    // length 3.
                    data.m_rewardFirstDay = new Reward [temp.GetArrayCount()];
                    for (int i = 0; i < temp.GetArrayCount(); i++)
                    {
                        data.m_rewardFirstDay[i] = new Reward();
                        Common.DataTable value = temp.GetTable(i);
                        data.m_rewardFirstDay[i].id = value.GetValue(0).ToInteger();
                        data.m_rewardFirstDay[i].param = value.GetValue(1).ToInteger();
                        data.m_rewardFirstDay[i].carrer = value.GetValue(2).ToInteger();
                        // A row with only three values gets effect false.
                        if (value.GetValue(3) != null)
                            data.m_rewardFirstDay[i].effect = value.GetValue(3).ToBoolean();
                        else
                            data.m_rewardFirstDay[i].effect = false;
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }
        }
        /// <summary>
        /// Same parsing as LoadComplexField_firstday, applied to the "stage1" field and stored in
        /// m_rewardStage1.
        /// </summary>
        internal static void LoadComplexField_stage1(MonthCard data, UniLuax.LuaDatabase.Query q)
        {
            var L = q.LuaState;
            int top = L.GetTop();
            try
            {
                q.GetField("stage1");
                if (L.IsTable(-1))
                {
                    Common.DataTable temp = new Common.DataTable();
                    Dataset.ReadLuaArray(L, temp);
                    data.m_rewardStage1 = new Reward [temp.GetArrayCount()];
                    for (int i = 0; i < temp.GetArrayCount(); i++)
                    {
                        data.m_rewardStage1[i] = new Reward();
                        Common.DataTable value = temp.GetTable(i);
                        data.m_rewardStage1[i].id = value.GetValue(0).ToInteger();
                        data.m_rewardStage1[i].param = value.GetValue(1).ToInteger();
                        data.m_rewardStage1[i].carrer = value.GetValue(2).ToInteger();
                        if (value.GetValue(3) != null)
                            data.m_rewardStage1[i].effect = value.GetValue(3).ToBoolean();
                        else
                            data.m_rewardStage1[i].effect = false;
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }
        }
        /// <summary>
        /// Same parsing as LoadComplexField_firstday, applied to the "stage2" field and stored in
        /// m_rewardStage2.
        /// </summary>
        internal static void LoadComplexField_stage2(MonthCard data, UniLuax.LuaDatabase.Query q)
        {
            var L = q.LuaState;
            int top = L.GetTop();
            try
            {
                q.GetField("stage2");
                if (L.IsTable(-1))
                {
                    Common.DataTable temp = new Common.DataTable();
                    Dataset.ReadLuaArray(L, temp);
                    data.m_rewardStage2 = new Reward [temp.GetArrayCount()];
                    for (int i = 0; i < temp.GetArrayCount(); i++)
                    {
                        data.m_rewardStage2[i] = new Reward();
                        Common.DataTable value = temp.GetTable(i);
                        data.m_rewardStage2[i].id = value.GetValue(0).ToInteger();
                        data.m_rewardStage2[i].param = value.GetValue(1).ToInteger();
                        data.m_rewardStage2[i].carrer = value.GetValue(2).ToInteger();
                        if (value.GetValue(3) != null)
                            data.m_rewardStage2[i].effect = value.GetValue(3).ToBoolean();
                        else
                            data.m_rewardStage2[i].effect = false;
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }
        }
    }
}
