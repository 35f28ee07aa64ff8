/*
 * Reads the equipment refining dataset from the Lua database into records keyed by refining level,
 * each with its material costs and two property bonus lists. The static constructor loads the
 * dataset when the type is first used. Get reads and caches one row on demand, CacheAll reads and
 * caches every row in one pass, and GetKeys returns the id list. Reload and ClearCache drop the
 * cached records and ids together, so later lookups see fresh data.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One row of the equipment refining table, keyed by refining level.
    /// materialcost rows are {item id, count}; bonus and allbonus rows {prop id, value, calcType}.
    /// </summary>
    public class EquipIntensify
    {
        const string DBName = "equipintensify";

        int m_id;
        Materialcost[] m_materialcost;
        TProperty[] m_bonus;
        TProperty[] m_allbonus;

        /// <summary>
        /// Level ids in dataset order; null until GetKeys asks for them.
        /// </summary>
        static List<int> m_ids = null;
        /// <summary>
        /// Records by level, filled by Get or CacheAll and emptied by ClearCache.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, EquipIntensify> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, EquipIntensify>();

        static EquipIntensify()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(EquipIntensify));
        }

        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            // Clearing follows the reload so that no record read from the previous data survives.
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            // The clear comes first, so an id that Get cached earlier cannot make the Add below
            // throw on a duplicate key.
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            // The finally block restores this height, which removes the pushed dataset even if a
            // row fails to read.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        // A row whose value is not a table yields null and is left out of the
                        // cache.
                        EquipIntensify rec = ReadOne(q, id);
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

            // Without sort, the caller receives the cached list itself; changing it changes later
            // results.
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
        public static EquipIntensify Get(int id)
        {
            if (id == 0)
                return null;

            EquipIntensify rec = null;
            if (m_idCache.TryGetValue(id, out rec))
                return rec;

            var db = LuaDatabase.sharedInstance;
            int index = db.PushDatasetValue(DBName, id);
            var L = db.GetLuaState();
            // A level with no row is not cached, so asking for it again repeats the database
            // lookup.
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

        static EquipIntensify ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new EquipIntensify();
            rec.m_id = id;
            // Each of the three arrays is null when its field is absent or is not a table.
            rec.m_materialcost = ReadMaterialcost(Dataset.LoadArray("materialcost", q));
            rec.m_bonus = ReadProperty(Dataset.LoadArray("bonus", q));
            rec.m_allbonus = ReadProperty(Dataset.LoadArray("allbonus", q));
            return rec;
        }

        public int id { get { return m_id; } }
        public Materialcost[] materialcost { get { return m_materialcost; } }
        public TProperty[] bonus { get { return m_bonus; } }
        public TProperty[] allbonus { get { return m_allbonus; } }

        // A missing field gives null.
        static Materialcost[] ReadMaterialcost(DataTable table)
        {
            if (table == null)
                return null;

            // One entry per row of the array, read by column position.
            var arr = new Materialcost[table.GetArrayCount()];
            for (int i = 0; i < arr.Length; i++)
            {
                DataTable row = table.GetTable(i);
                arr[i] = new Materialcost();
                arr[i].id = row.GetInteger(0);
                arr[i].needNum = row.GetInteger(1);
            }
            return arr;
        }

        static TProperty[] ReadProperty(DataTable table)
        {
            if (table == null)
                return null;

            // Each row is {prop id, value, calc flag}. For example, {5, 0.1, 1} gives id 5, value
            // 0.1 and calcType true.
            var arr = new TProperty[table.GetArrayCount()];
            for (int i = 0; i < arr.Length; i++)
            {
                DataTable row = table.GetTable(i);
                arr[i] = new TProperty();
                arr[i].id = row.GetInteger(0);
                arr[i].value = row.Get<float>(1);
                // Any nonzero third column sets calcType, and 0 clears it.
                arr[i].calcType = row.GetInteger(2) != 0;
            }
            return arr;
        }
    }
}
