/*
 * Maps each row of the "achievement" Lua dataset to an Achievement object keyed by integer id. The
 * static constructor loads the dataset, and rows are cached in m_idCache on demand through Get or
 * all at once through CacheAll. ReadOne copies the id, text and category columns, then runs three
 * hooks from AchievementEx that store the goal_kill, titleid and reward arrays as DataTables for
 * the step and reward helpers. GetKeys caches the integer keys in m_ids. ClearCache, which Reload
 * calls, drops both caches but leaves the per-type index and totals that ClearCacheEx resets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database
{
    public partial class Achievement
    {
        const string DBName = "achievement";
        int m_id;

        string m_describe = string.Empty;  // 成就描述


        string m_name = string.Empty;  // 成就名字

        /// <summary>
        /// 0 marks the achievements that CalculateTotalPointAndDiamend counts and
        /// GetOpenedAchievements returns.
        /// </summary>
        int m_open;  // 是否公开
        int m_subtype;  // 二级分类

        /// <summary>
        /// Template text in which [ and ] mark placeholders; Getdescription turns them into format
        /// braces.
        /// </summary>
        string m_show = string.Empty;  // 成就描述替换
        /// <summary>
        /// Used as the key of the per-type index built by CalculateTotalPointAndDiamend.
        /// </summary>
        int m_type;  // 一级分类


		static List<int> m_ids = null;
        /// <summary>
        /// Row objects by id, filled by Get on a miss and by CacheAll. ClearCache empties it.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, Achievement> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Achievement>();

		/// <summary>
		/// Runs once before the type's first use, so calling Touch or any static member loads the
		/// dataset; a successful load is recorded through MarkAutoLoaded.
		/// </summary>
		static Achievement()
        {
            if (LuaDatabase.sharedInstance.Load(Achievement.DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Achievement));
        }

        public int id { get{ return m_id; } }
        public string describe { get{ return m_describe; } }
        public string name { get{ return m_name; } }
        public int open { get{ return m_open; } }
        public string show { get{ return m_show; } }
        public int subtype { get{ return m_subtype; } }
        public int type { get{ return m_type; } }
        public static string DbName { get{ return DBName; } }
        public static Common.Collections.Generic.Lit.Dictionary<int, Achievement> idCacheData { get { return m_idCache; } }

        // 触碰声明保证静态化
        public static void Touch()
        {
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load(Achievement.DBName);
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load(Achievement.DBName);
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded(Achievement.DBName);
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload(Achievement.DBName);
        }

        public static bool Reload()
        {
            // Clearing after the reload makes later lookups read the new rows; objects handed out
            // earlier keep their old values.
            bool rtn = LuaDatabase.sharedInstance.Reload(Achievement.DBName);
            Achievement.ClearCache();
            return rtn;
        }

        public static int CacheAll()
        {
            Achievement.ClearCache();
            LuaDatabase db = LuaDatabase.sharedInstance;
            ILuaState L = db.GetLuaState();

            // Saving the top lets the finally block drop the pushed dataset and anything left by
            // the iteration, even when a read throws.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(Achievement.DBName);
                LuaDatabase.LuaTable_iForEach(
                    L,
                    (ILuaState _L, int id) =>
            {
                // The query reads the value on top of the stack, which the iteration supplies for
                // each id.
                using (LuaDatabase.Query q = db.CreateQuery(-1))
                {
                    Achievement tbl = Achievement.ReadOne(q, id);
                    if (tbl != null)
                        Achievement.m_idCache.Add(id, tbl);
                }
            }
                );
            }
            finally
            {
                db.SetLuaTop(top);
            }

            // Counts only rows that read as tables.
            return Achievement.m_idCache.Count;
        }

        public static void ClearCache()
        {
            Achievement.m_idCache.Clear();
            // The type index and totals in dicTypeToDetails, totalPoints and totalDiamend are not
            // touched here.
            Achievement.m_ids = null;
        }

        public static int Sweep(bool force = false)
        {
            return 0;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            // The first call fixes m_ids; sort and pred shape only that first fetch.
            if (Achievement.m_ids == null)
            {
                Achievement.m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(Achievement.DBName, sort, pred);
            }

            List<int> ids;
            // Sorting works on a copy, e.g. cached [8, 3, 5] returns [3, 5, 8] and m_ids keeps [8,
            // 3, 5].
            if (sort)
            {
                int Count = Achievement.m_ids.Count;
                ids = new List<int>(Count);
                for (int i = 0; i < Count; ++i)
                {
                    ids.Add(Achievement.m_ids[i]);
                }
                if (pred == null)
                    ids.Sort();
                else
                    ids.Sort(pred);
            }
            else
            {
                // The shared cached list is returned, so callers must not change it.
                ids = Achievement.m_ids;
            }

            return ids;
        }


        static Achievement ReadOne(LuaDatabase.Query q, int id)
        {
            // Returns null for a non-table value. name, describe and show are decoded with
            // DecodeFromUtf8.
            if (q.IsTable())
            {
                Achievement tbl = new Achievement();

                tbl.m_id = id;
                tbl.m_describe = Dataset.DecodeFromUtf8(q.RawGetString("describe"));
                tbl.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
                tbl.m_open = q.RawGetInt("open");
                tbl.m_show = Dataset.DecodeFromUtf8(q.RawGetString("show"));
                tbl.m_subtype = q.RawGetInt("subtype");
                tbl.m_type = q.RawGetInt("type");

                // The three hooks run in the order goal_kill, titleid, reward, and each fills one
                // DataTable field of tbl.
                if (AchievementEx.onLoadComplexField_goal_kill != null)
                {
                    AchievementEx.onLoadComplexField_goal_kill(tbl, q);
                }
                if (AchievementEx.onLoadComplexField_titleid != null)
                {
                    AchievementEx.onLoadComplexField_titleid(tbl, q);
                }
                if (AchievementEx.onLoadComplexField_reward != null)
                {
                    AchievementEx.onLoadComplexField_reward(tbl, q);
                }
                return tbl;
            }
            return null;
        }

        public static Achievement Get(int id)
        {
            // Id 0 always yields null.
            if (id == 0)
                return null;

            Achievement tbl = null;
            if (Achievement.m_idCache.TryGetValue(id, out tbl))
            {
                return tbl;
            }

            var db = LuaDatabase.sharedInstance;
            // A non-table value is popped here, and null is returned without caching.
            int sp = db.PushDatasetValue(Achievement.DBName, id);
            var L = db.GetLuaState();
            if (!L.IsTable(sp))
            {
                L.Remove(sp);
                return null;
            }

            using (LuaDatabase.Query q = db.CreateQuery(sp))
            {
                tbl = Achievement.ReadOne(q, id);
                if (tbl != null)
                {
                    // Only successful reads are cached, so missing ids go back to the dataset on
                    // every call.
                    m_idCache.Add(id, tbl);
                    return tbl;
                }
            }

            return null;
        }
    }

}
