/*
 * Reads the mapsetting Lua dataset into Mapsetting records that carry type, subtype, entry level,
 * daily entry count and display name. The static constructor loads the dataset on first use. Get
 * resolves one id through the id cache or the dataset, CacheAll rebuilds the whole cache in one
 * pass over the dataset, and GetKeys returns the dataset's ids from a separately kept list. Reload
 * and ClearCache drop both, so the next Get, CacheAll or GetKeys reads again.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One row of the map table, keyed by map id. type and subtype are TMapType and
    /// TMapSubType/TPlaySubType values.
    /// </summary>
    public class Mapsetting
    {
        const string DBName = "mapsetting";

        int m_id;
        int m_type;
        int m_subtype;
        int m_playerEnter_MinLevel;
        int m_daily_entercount;
        string m_show_name = string.Empty;

        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, Mapsetting> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Mapsetting>();

        static Mapsetting()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Mapsetting));
        }

        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            // Clearing first makes CacheAll a full rebuild, so rows removed from the data since
            // the last call are not kept.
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
                        Mapsetting rec = ReadOne(q, id);
                        if (rec != null)
                            m_idCache.Add(id, rec);
                    }
                });
            }
            finally
            {
                db.SetLuaTop(top);
            }
            // The count covers only rows that read as tables. It includes no rows fetched by
            // earlier Get calls unless they were read again here, since the cache was cleared
            // above.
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
            // The key list is built only on the first call or after a reset, and Get never adds to
            // it.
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
        public static Mapsetting Get(int id)
        {
            if (id == 0)
                return null;

            Mapsetting rec = null;
            // Cache hits skip the Lua stack entirely; only misses push the dataset value.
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
                // ReadOne checks for a table again through the query and can return null; in that
                // case nothing is cached and null is returned below.
                rec = ReadOne(q, id);
                if (rec != null)
                {
                    m_idCache.Add(id, rec);
                    return rec;
                }
            }
            return null;
        }

        static Mapsetting ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new Mapsetting();
            rec.m_id = id;
            rec.m_type = q.RawGetInt("type");
            rec.m_subtype = q.RawGetInt("subtype");
            rec.m_playerEnter_MinLevel = q.RawGetInt("playerEnter_MinLevel");
            rec.m_daily_entercount = q.RawGetInt("daily_entercount");
            // show_name is passed through DecodeFromUtf8 before it is stored, as the other text
            // columns here are; the numeric columns are stored as read.
            rec.m_show_name = Dataset.DecodeFromUtf8(q.RawGetString("show_name"));
            return rec;
        }

        public int id { get { return m_id; } }
        public int type { get { return m_type; } }
        public int subtype { get { return m_subtype; } }
        public int playerEnter_MinLevel { get { return m_playerEnter_MinLevel; } }
        public int daily_entercount { get { return m_daily_entercount; } }
        public string show_name { get { return m_show_name; } }
    }
}
