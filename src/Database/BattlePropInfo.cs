/*
 * Maps each row of the "battlePropInfo" Lua dataset to a BattlePropInfo object keyed by integer
 * id. Each object holds a property's base value and bounds as floats plus its display, formula and
 * class settings as ints. The static constructor loads the dataset on the type's first use, Get
 * reads rows on demand into a dictionary cache, and CacheAll fills that cache for every row.
 * GetKeys caches the dataset's integer keys separately. ClearCache, called by Reload, drops both,
 * so objects fetched earlier keep their old values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database
{
    public class BattlePropInfo
    {
        const string DBName = "battlePropInfo";
        int m_id;

        float m_baseValue;  // 属性的初始值
        string m_desc = string.Empty;  // 属性界面显示的名称
        int m_display;  // 是否在属性界面显示属性，百分比表示属性的系数代表的是%
        int m_formulaIndex;  // 属性在战斗中的计算公式，非战斗属性给参数0（查看formula表）
        float m_maxNum;  // 属性的最大值
        string m_minitips = string.Empty;  // 战斗属性说明
        float m_minNum;  // 属性的最小值
        int m_ownerType;  // 配置百分比表示否是作为系数来用的，1:是，0:不是
        int m_Propclass;  // 属性的所属类型，查看PropClassTye
        int m_RolePanelShow;  // 角色由也的属性等级显示（查看PropClass）
        int m_sequence;  // 界面显示的顺序（没用）


		static List<int> m_ids = null;
        /// <summary>
        /// Row objects by id. Get adds to it on a miss, CacheAll fills it for every row, and
        /// ClearCache empties it.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, BattlePropInfo> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, BattlePropInfo>();

		/// <summary>
		/// Runs once before the type's first use, so even the empty Touch loads the dataset;
		/// MarkAutoLoaded runs only when the load succeeds.
		/// </summary>
		static BattlePropInfo()
        {
            if (LuaDatabase.sharedInstance.Load(BattlePropInfo.DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(BattlePropInfo));
        }

        public int id { get{ return m_id; } }
        public float baseValue { get{ return m_baseValue; } }
        public string desc { get{ return m_desc; } }
        public int display { get{ return m_display; } }
        public int formulaIndex { get{ return m_formulaIndex; } }
        public float maxNum { get{ return m_maxNum; } }
        public string minitips { get{ return m_minitips; } }
        public float minNum { get{ return m_minNum; } }
        public int ownerType { get{ return m_ownerType; } }
        public int Propclass { get{ return m_Propclass; } }
        public int RolePanelShow { get{ return m_RolePanelShow; } }
        public int sequence { get{ return m_sequence; } }
        public static string DbName { get{ return DBName; } }
        public static Common.Collections.Generic.Lit.Dictionary<int, BattlePropInfo> idCacheData { get { return m_idCache; } }

        // 触碰声明保证静态化
        public static void Touch()
        {
        }

        public static bool EnsureLoaded()
        {
            // Makes the same call as Load, returning LuaDatabase.Load's result for this dataset.
            return LuaDatabase.sharedInstance.Load(BattlePropInfo.DBName);
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load(BattlePropInfo.DBName);
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded(BattlePropInfo.DBName);
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload(BattlePropInfo.DBName);
        }

        public static bool Reload()
        {
            // The cache is cleared whatever the reload returns, so lookups afterwards go to the
            // dataset again.
            bool rtn = LuaDatabase.sharedInstance.Reload(BattlePropInfo.DBName);
            BattlePropInfo.ClearCache();
            return rtn;
        }

        public static int CacheAll()
        {
            // Starting from an empty cache means every row is read anew.
            BattlePropInfo.ClearCache();
            LuaDatabase db = LuaDatabase.sharedInstance;
            ILuaState L = db.GetLuaState();

            // Restoring this top in finally pops the pushed dataset and any leftovers from the
            // iteration, even when a read throws.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(BattlePropInfo.DBName);
                LuaDatabase.LuaTable_iForEach(
                    L,
                    (ILuaState _L, int id) =>
            {
                // The query reads the value the iteration has on top of the stack for this id.
                using (LuaDatabase.Query q = db.CreateQuery(-1))
                {
                    BattlePropInfo tbl = BattlePropInfo.ReadOne(q, id);
                    // Non-table rows are skipped, so the returned count can be lower than the
                    // number of keys.
                    if (tbl != null)
                        BattlePropInfo.m_idCache.Add(id, tbl);
                }
            }
                );
            }
            finally
            {
                db.SetLuaTop(top);
            }

            return BattlePropInfo.m_idCache.Count;
        }

        public static void ClearCache()
        {
            BattlePropInfo.m_idCache.Clear();
            // Resetting the key list makes the next GetKeys fetch it again.
            BattlePropInfo.m_ids = null;
        }

        public static int Sweep(bool force = false)
        {
            return 0;
        }

        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            // The key list is fetched once; sort and pred only shape that first fetch.
            if (BattlePropInfo.m_ids == null)
            {
                BattlePropInfo.m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(BattlePropInfo.DBName, sort, pred);
            }

            List<int> ids;
            // Sorting works on a copy, e.g. cached [7, 2, 4] returns [2, 4, 7] and the cached list
            // keeps [7, 2, 4].
            if (sort)
            {
                int Count = BattlePropInfo.m_ids.Count;
                ids = new List<int>(Count);
                for (int i = 0; i < Count; ++i)
                {
                    ids.Add(BattlePropInfo.m_ids[i]);
                }
                if (pred == null)
                    ids.Sort();
                else
                    ids.Sort(pred);
            }
            else
            {
                // The shared cached list is returned as is, so callers must not change it.
                ids = BattlePropInfo.m_ids;
            }

            return ids;
        }


        static BattlePropInfo ReadOne(LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                // baseValue, maxNum and minNum are read with RawGetFloat and the other numeric
                // columns with RawGetInt; desc and minitips go through DecodeFromUtf8.
                return new BattlePropInfo()
                {
                    m_id = id,
                    m_baseValue = q.RawGetFloat("baseValue"),
                    m_desc = Dataset.DecodeFromUtf8(q.RawGetString("desc")),
                    m_display = q.RawGetInt("display"),
                    m_formulaIndex = q.RawGetInt("formulaIndex"),
                    m_maxNum = q.RawGetFloat("maxNum"),
                    m_minitips = Dataset.DecodeFromUtf8(q.RawGetString("minitips")),
                    m_minNum = q.RawGetFloat("minNum"),
                    m_ownerType = q.RawGetInt("ownerType"),
                    m_Propclass = q.RawGetInt("Propclass"),
                    m_RolePanelShow = q.RawGetInt("RolePanelShow"),
                    m_sequence = q.RawGetInt("sequence"),
                };
            }
            // A row value that is not a table yields null.
            return null;
        }

        public static BattlePropInfo Get(int id)
        {
            // Id 0 always yields null without a lookup.
            if (id == 0)
                return null;

            BattlePropInfo tbl = null;
            // A cache hit returns at once, leaving the Lua stack untouched.
            if (BattlePropInfo.m_idCache.TryGetValue(id, out tbl))
            {
                return tbl;
            }

            var db = LuaDatabase.sharedInstance;
            // The row value stays on the stack at index sp; a non-table is removed right away.
            int sp = db.PushDatasetValue(BattlePropInfo.DBName, id);
            var L = db.GetLuaState();
            if (!L.IsTable(sp))
            {
                L.Remove(sp);
                return null;
            }

            using (LuaDatabase.Query q = db.CreateQuery(sp))
            {
                tbl = BattlePropInfo.ReadOne(q, id);
                if (tbl != null)
                {
                    // Only rows read as tables are cached; ids with no row reach the dataset again
                    // on every call.
                    m_idCache.Add(id, tbl);
                    return tbl;
                }
            }

            return null;
        }
    }

}
