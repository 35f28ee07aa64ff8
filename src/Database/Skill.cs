/*
 * Reads rows of the Lua-backed "skill" dataset into Skill records and caches them by id. The
 * static constructor loads the dataset on first use of the type; Get reads one row on a cache miss
 * and CacheAll reads them all, both through ReadOne. ClearCache empties the shared id cache and
 * key list, and Reload calls it after reloading so later reads see the new data.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One row of the skill table, keyed by skill id. SkillData holds the values that
    /// fill the placeholders of SkillInfo.
    /// </summary>
    public class Skill
    {
        const string DBName = "skill";

        int m_id;
        int m_SkillIcon;
        string m_SkillName = string.Empty;
        string m_SkillInfo = string.Empty;
        DataTable m_SkillData;

        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, Skill> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Skill>();

        /// <summary>
        /// Runs once, before any other Skill member is used, so the dataset is loaded before Get or
        /// CacheAll read it; it is marked auto-loaded only when Load succeeds.
        /// </summary>
        static Skill()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Skill));
        }

        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            // Clearing after reloading drops records built from the old data.
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            int top = db.GetLuaTop();
            // Saving the stack top and restoring it in finally pops the pushed dataset and
            // anything the loop left, even when a row read throws.
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    // Index -1 is the top of the Lua stack; a value there that is not a table
                    // gives a null record and is skipped.
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        Skill rec = ReadOne(q, id);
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
            // Filled once and kept until ClearCache; e.g. kept keys 5, 2, 9 with sort give a new
            // list 2, 5, 9 while the kept list stays 5, 2, 9.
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
        public static Skill Get(int id)
        {
            if (id == 0)
                return null;

            Skill rec = null;
            if (m_idCache.TryGetValue(id, out rec))
                return rec;

            var db = LuaDatabase.sharedInstance;
            int index = db.PushDatasetValue(DBName, id);
            var L = db.GetLuaState();
            // A missing row pushes a non-table value; it is removed so the stack keeps its height,
            // and nothing is cached, so a later call looks it up again.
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

        static Skill ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new Skill();
            rec.m_id = id;
            rec.m_SkillIcon = q.RawGetInt("SkillIcon");
            rec.m_SkillName = Dataset.DecodeFromUtf8(q.RawGetString("SkillName"));
            rec.m_SkillInfo = Dataset.DecodeFromUtf8(q.RawGetString("SkillInfo"));
            rec.m_SkillData = Dataset.LoadArray("SkillData", q);
            return rec;
        }

        public int id { get { return m_id; } }
        public int SkillIcon { get { return m_SkillIcon; } }
        public string SkillName { get { return m_SkillName; } }
        public string SkillInfo { get { return m_SkillInfo; } }
        public DataTable SkillData { get { return m_SkillData; } }
    }
}
