/*
 * Maps each row of the "achievecollection" Lua dataset to a read-only Achievecollection object
 * keyed by integer id. The static constructor loads the dataset on first use of the type. Get
 * reads one row on demand and memoizes it in m_idCache, while CacheAll fills that cache for every
 * row in one pass. GetKeys keeps its own static key list, and ClearCache drops it together with
 * the row cache, so objects obtained before a Reload keep their old values. ReadOne copies the
 * scalar columns, then runs the items hook from AchievecollectionEx to fill m_itemsTable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database
{
    public partial class Achievecollection
    {
        const string DBName = "achievecollection";
        int m_achieveid;

        string m_describe = string.Empty;  // 集合描述


        int m_drop;  // 0 > 可通过掉落获取
        int m_id;
        int m_newflag;  // N图标
        string m_pic = string.Empty;  // 图片路径
        int m_rank;
        string m_title = string.Empty;    // 集合名称

		//静态缓存
        static List<int> m_ids = null;
        /// <summary>
        /// Row objects by id. Get fills it on a miss and CacheAll fills it for all rows; ClearCache
        /// empties it. A row read once stays the same object until the cache is cleared.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, Achievecollection> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Achievecollection>();

        /* items : [34100001, 34100002] */
        Common.DataTable m_itemsTable;

        /// <summary>
        /// Runs once before the type's first use, so touching any static member (even the empty
        /// Touch) loads the dataset. MarkAutoLoaded is only called when Load reports success.
        /// </summary>
        static Achievecollection()
        {
            if (LuaDatabase.sharedInstance.Load(Achievecollection.DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Achievecollection));
        }

        public int achieveid { get{ return m_achieveid; } }
        public string describe { get{ return m_describe; } }
        public int drop { get{ return m_drop; } }
        public int id { get{ return m_id; } }
        public int newflag { get{ return m_newflag; } }
        public string pic { get{ return m_pic; } }
        public int rank { get{ return m_rank; } }
        public string title { get{ return m_title; } }
        public static string DbName { get{ return DBName; } }

		//缓存数据
        public static Common.Collections.Generic.Lit.Dictionary<int, Achievecollection> idCacheData { get { return m_idCache; } }
        
        // 触碰声明保证静态化
        public static void Touch()
        {
        }

        /// <summary>
        /// Makes the same call as Load; both return LuaDatabase.Load's result for this dataset
        /// name.
        /// </summary>
        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load(Achievecollection.DBName);
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load(Achievecollection.DBName);
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded(Achievecollection.DBName);
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload(Achievecollection.DBName);
        }

        public static bool Reload()
        {
            // The cache is cleared whatever rtn is, so the next Get or GetKeys reads from the
            // reloaded dataset.
            bool rtn = LuaDatabase.sharedInstance.Reload(Achievecollection.DBName);
            Achievecollection.ClearCache();
            return rtn;
        }

		//缓存表中主键信息 key
        public static int CacheAll()
        {
            // Starts from an empty cache so every row is read fresh.
            Achievecollection.ClearCache();
            LuaDatabase db = LuaDatabase.sharedInstance;
            ILuaState L = db.GetLuaState();

            // The stack top is saved so the finally block can drop the pushed dataset table and
            // anything the iteration leaves, even when reading a row throws.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(Achievecollection.DBName);
                LuaDatabase.LuaTable_iForEach(
                    L,
                    (ILuaState _L, int id) =>
            {
                // The query is built at stack index -1, so it reads whatever value the iteration
                // has on top of the stack for this id.
                using (LuaDatabase.Query q = db.CreateQuery(-1))
                {
                    Achievecollection tbl = Achievecollection.ReadOne(q, id);
                    // Rows whose value is not a table are skipped and not counted.
                    if (tbl != null)
                        Achievecollection.m_idCache.Add(id, tbl);
                }
            }
                );
            }
            finally
            {
                db.SetLuaTop(top);
            }

            // The count covers only rows that read as tables.
            return Achievecollection.m_idCache.Count;
        }

        public static void ClearCache()
        {
			//清理资源
            Achievecollection.m_idCache.Clear();
            // Resetting m_ids makes the next GetKeys fetch the key list again.
            Achievecollection.m_ids = null;
        }

        public static int Sweep(bool force = false)
        {
            return 0;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            // The key list is fetched once and reused; sort and pred only affect this first fetch
            // as passed to GetDatasetIKeys.
            if (Achievecollection.m_ids == null)
            {
                Achievecollection.m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(Achievecollection.DBName, sort, pred);
            }

            List<int> ids;
            // With sort, a sorted copy is returned and the cached list keeps its order; e.g.
            // cached [5, 2, 9] returns [2, 5, 9] while m_ids stays [5, 2, 9].
            if (sort)
            {
                int Count = Achievecollection.m_ids.Count;
                ids = new List<int>(Count);
                for (int i = 0; i < Count; ++i)
                {
                    ids.Add(Achievecollection.m_ids[i]);
                }
                if (pred == null)
                    ids.Sort();
                else
                    ids.Sort(pred);
            }
            else
            {
                // Without sort the cached list itself is returned, so a caller that changes it
                // changes what later GetKeys calls return.
                ids = Achievecollection.m_ids;
            }

            return ids;
        }


        static Achievecollection ReadOne(LuaDatabase.Query q, int id)
        {
            // Returns null when the row value is not a table. describe and title pass through
            // DecodeFromUtf8, while pic is stored as returned.
            if (q.IsTable())
            {
                Achievecollection tbl = new Achievecollection();

                tbl.m_id = id;
                tbl.m_achieveid = q.RawGetInt("achieveid");
                tbl.m_describe = Dataset.DecodeFromUtf8(q.RawGetString("describe"));
                tbl.m_drop = q.RawGetInt("drop");
                tbl.m_newflag = q.RawGetInt("newflag");
                tbl.m_pic = q.RawGetString("pic");
                tbl.m_rank = q.RawGetInt("rank");
                tbl.m_title = Dataset.DecodeFromUtf8(q.RawGetString("title"));

                // This hook fills m_itemsTable; when it is null the field stays unset.
                if (AchievecollectionEx.onLoadComplexField_items != null)
                {
                    AchievecollectionEx.onLoadComplexField_items(tbl, q);
                }
                return tbl;
            }
            return null;
        }

        public static Achievecollection Get(int id)
        {
            // Id 0 means no row and never reaches the cache or the dataset.
            if (id == 0)
                return null;

            Achievecollection tbl = null;
            if (Achievecollection.m_idCache.TryGetValue(id, out tbl))
            {
                return tbl;
            }

            var db = LuaDatabase.sharedInstance;
            // PushDatasetValue leaves the row value on the Lua stack and returns its index. A
            // non-table is removed here; a table is handed to the Query built at that index.
            int sp = db.PushDatasetValue(Achievecollection.DBName, id);
            var L = db.GetLuaState();
            if (!L.IsTable(sp))
            {
                L.Remove(sp);
                return null;
            }

            using (LuaDatabase.Query q = db.CreateQuery(sp))
            {
                tbl = Achievecollection.ReadOne(q, id);
                if (tbl != null)
                {
                    // Only rows that read as tables are cached, so ids with no row go to the
                    // dataset again on every call.
                    m_idCache.Add(id, tbl);
                    return tbl;
                }
            }

            return null;
        }
    }

}
