/*
 * Reads the per-career, per-slot refining growth dataset from the Lua database into records cached
 * by id. The static constructor loads the dataset when the type is first used. Get and CacheAll
 * fill the cache, GetKeys supplies the ids, and Reload or ClearCache empty both caches.
 * GetEquipImproInfoByCareerType scans every sorted id through Get, which loads any rows not yet
 * cached, and copies the stat key and two growth values of the matching rows into ImproInfo
 * objects.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// Refining growth per career and equipment slot (type 0-7): one row per stat, the
    /// bonus of that stat being table bonus * valueOne + valueTwo * level.
    /// </summary>
    public class EquipNewInten
    {
        const string DBName = "equipnewinten";

        int m_id;
        int m_career;
        int m_type;
        /// <summary>
        /// The stat this row grows, copied into ImproInfo.key.
        /// </summary>
        int m_key;
        float m_valueOne;
        float m_valueTwo;

        /// <summary>
        /// Row ids in dataset order; null until GetKeys first runs.
        /// </summary>
        static List<int> m_ids = null;
        /// <summary>
        /// Records by id, filled by Get or CacheAll.
        /// </summary>
        static Common.Collections.Generic.Lit.Dictionary<int, EquipNewInten> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, EquipNewInten>();

        static EquipNewInten()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(EquipNewInten));
        }

        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            // The cache is emptied after the reload, so Get then reads the new data.
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            // Starting from an empty cache keeps the Add below from meeting an id that Get stored
            // earlier.
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            // Restored in finally, which pops the pushed dataset whatever happens inside the loop.
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        // A non-table value gives null, and that id is not cached.
                        EquipNewInten rec = ReadOne(q, id);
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

            // An unsorted request returns the cached list itself, not a copy.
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
        public static EquipNewInten Get(int id)
        {
            if (id == 0)
                return null;

            EquipNewInten rec = null;
            if (m_idCache.TryGetValue(id, out rec))
                return rec;

            var db = LuaDatabase.sharedInstance;
            int index = db.PushDatasetValue(DBName, id);
            var L = db.GetLuaState();
            // A missing id is not cached, so every later call for it repeats the lookup.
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

        static EquipNewInten ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new EquipNewInten();
            rec.m_id = id;
            rec.m_career = q.RawGetInt("career");
            rec.m_type = q.RawGetInt("type");
            rec.m_key = q.RawGetInt("key");
            // Both growth values are read as floats.
            rec.m_valueOne = q.RawGetFloat("valueOne");
            rec.m_valueTwo = q.RawGetFloat("valueTwo");
            return rec;
        }

        public int id { get { return m_id; } }

        /// <summary>
        /// A detached copy of a row's key and growth values. Callers of
        /// GetEquipImproInfoByCareerType get these objects, not the cached records.
        /// </summary>
        public class ImproInfo
        {
            public int key;
            public float valueOne;
            public float valueTwo;
        }

        /// <summary>
        /// The rows of one career and slot in id order, or null when there are none.
        /// </summary>
        public static ImproInfo[] GetEquipImproInfoByCareerType(int career, int type)
        {
            List<ImproInfo> list = null;
            // Sorting makes the result follow rising row id order. The scan covers every row, so
            // each call costs one Get for each id.
            var keys = GetKeys(true);
            for (int i = 0; i < keys.Count; i++)
            {
                var rec = Get(keys[i]);
                if (rec == null || rec.m_career != career || rec.m_type != type)
                    continue;

                if (list == null)
                    list = new List<ImproInfo>();
                var info = new ImproInfo();
                info.key = rec.m_key;
                info.valueOne = rec.m_valueOne;
                info.valueTwo = rec.m_valueTwo;
                list.Add(info);
            }
            // Null, not an empty array, when no row matches both career and type.
            return list == null ? null : list.ToArray();
        }
    }
}
