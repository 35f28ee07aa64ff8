/*
 * Turns rows of the monster Lua dataset into Monster records with speed, scale and radius values.
 * Each new record and its query are then passed, in a fixed order, through whichever of four
 * MonsterEx hook delegates are set. Records are cached by id: Get reads one row on a cache miss,
 * CacheAll rebuilds the cache from every row, and GetKeys returns a lazily fetched id list. The
 * static constructor loads the dataset on first use, and Reload or ClearCache reset the cache and
 * the key list together.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One row of the monster table, keyed by monster id. The complex columns go through
    /// the MonsterEx hooks.
    /// </summary>
    public class Monster
    {
        const string DBName = "monster";

        int m_id;
        float m_MoveSpeed;
        double m_ModelScal;
        float m_Radius;

        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, Monster> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Monster>();

        static Monster()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Monster));
        }

        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            // Dropping the cache first means rows loaded by earlier Get calls are read again, and
            // the hooks run again for them.
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        Monster rec = ReadOne(q, id);
                        if (rec != null)
                            m_idCache.Add(id, rec);
                    }
                });
            }
            finally
            {
                // Putting the restore in finally keeps the stack balanced if a hook or a row read
                // throws during iteration.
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
        public static Monster Get(int id)
        {
            if (id == 0)
                return null;

            Monster rec = null;
            if (m_idCache.TryGetValue(id, out rec))
                return rec;

            var db = LuaDatabase.sharedInstance;
            int index = db.PushDatasetValue(DBName, id);
            var L = db.GetLuaState();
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
                    // Only successful reads are cached; a later call for the same id reuses this
                    // instance.
                    m_idCache.Add(id, rec);
                    return rec;
                }
            }
            return null;
        }

        static Monster ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new Monster();
            rec.m_id = id;
            rec.m_MoveSpeed = q.RawGetFloat("MoveSpeed");
            // ModelScal is read through RawGetNumber and stored as a double, unlike the float
            // columns around it.
            rec.m_ModelScal = q.RawGetNumber("ModelScal");
            rec.m_Radius = q.RawGetFloat("Radius");
            // Each hook runs only when it is assigned, and only after the plain columns are set,
            // so a hook can read them from rec. With no hooks set, the record holds only these
            // columns.
            if (MonsterEx.onLoadComplexField_MonsterBorn != null) MonsterEx.onLoadComplexField_MonsterBorn(rec, q);
            if (MonsterEx.onLoadComplexField_MonsterSkill != null) MonsterEx.onLoadComplexField_MonsterSkill(rec, q);
            if (MonsterEx.onLoadComplexField_worldlevel != null) MonsterEx.onLoadComplexField_worldlevel(rec, q);
            if (MonsterEx.onLoadComplexField_MonsterExSkill != null) MonsterEx.onLoadComplexField_MonsterExSkill(rec, q);
            return rec;
        }

        public int id { get { return m_id; } }
        public float MoveSpeed { get { return m_MoveSpeed; } }
        public double ModelScal { get { return m_ModelScal; } }
        public float Radius { get { return m_Radius; } }

        DataTable m_MonsterSkill;
        DataTable m_MonsterExSkill;

        /// <summary>
        /// Fills m_MonsterSkill from the row's MonsterSkill array through Dataset.LoadArray. Its
        /// parameters match what the onLoadComplexField hooks are called with: a record and its
        /// query.
        /// </summary>
        internal static void LoadComplexField_MonsterSkill(Monster data, LuaDatabase.Query q)
        {
            data.m_MonsterSkill = Dataset.LoadArray("MonsterSkill", q);
        }

        /// <summary>
        /// Does the same for the MonsterExSkill array, storing it in m_MonsterExSkill.
        /// </summary>
        internal static void LoadComplexField_MonsterExSkill(Monster data, LuaDatabase.Query q)
        {
            data.m_MonsterExSkill = Dataset.LoadArray("MonsterExSkill", q);
        }
    }
}
