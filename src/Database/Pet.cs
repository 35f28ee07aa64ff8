/*
 * Reads the pet Lua dataset into Pet records. Each record mixes plain columns, such as speeds,
 * scales, name, quality, icon and a special flag, with several array columns held as DataTable
 * values. The static constructor loads the dataset on first use of the type. Get serves one id
 * from the id cache or reads it from the dataset, CacheAll clears and refills the cache from every
 * row, and GetKeys keeps its own id list, fetched on demand. Reload and ClearCache reset the cache
 * and the list together.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One row of the pet table, keyed by pet id. avatar and EnhCost hold one {item id, count}
    /// pair per rebirth / star level; props one {key, base, per star} triple per property;
    /// convertRate and strongRate one rate per rebirth level; upProps one {key, cap} pair per
    /// trainable property.
    /// </summary>
    public class Pet
    {
        const string DBName = "pet";

        int m_id;
        /// <summary>
        /// Array columns are kept as the DataTable that Dataset.LoadArray builds from the row; the
        /// getters below return this stored object itself, not a copy.
        /// </summary>
        DataTable m_avatar;
        DataTable m_EnhCost;
        float m_RunSpeed;
        float m_AnimSpeedScale;
        float m_petwarModelScale;
        /// <summary>
        /// Unlike the text fields of the other tables, name has no empty-string default here; it
        /// holds only what ReadOne stores.
        /// </summary>
        string m_name;
        int m_quality;
        int m_icon;
        bool m_special;
        float m_modelScale;
        DataTable m_props;
        DataTable m_convertRate;
        DataTable m_strongRate;
        DataTable m_upProps;

        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, Pet> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Pet>();

        static Pet()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Pet));
        }

        public static bool Reload()
        {
            // The reload result is returned after the cache is cleared, so callers can check for
            // success while the stale records are already gone.
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            return ret;
        }

        public static int CacheAll()
        {
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            int top = db.GetLuaTop();
            try
            {
                // The saved top lets the finally block pop the dataset and anything a row read
                // leaves behind.
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        Pet rec = ReadOne(q, id);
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

            var ret = m_ids;
            if (sort)
            {
                // When sort is true, pred orders the copy instead of the default order; pred is
                // ignored when sort is false.
                ret = new List<int>(m_ids);
                if (pred == null)
                    ret.Sort();
                else
                    ret.Sort(pred);
            }
            return ret;
        }

        // Id 0 is never a row.
        public static Pet Get(int id)
        {
            // The id 0 check also keeps 0 out of the cache.
            if (id == 0)
                return null;

            Pet rec = null;
            // A hit returns the shared cached instance, with its DataTables as they were read when
            // the record was cached.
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
                // ReadOne can still return null through its own table check; then nothing is
                // cached.
                if (rec != null)
                {
                    m_idCache.Add(id, rec);
                    return rec;
                }
            }
            return null;
        }

        static Pet ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new Pet();
            rec.m_id = id;
            // All six array columns are read the same way. ReadOne calls no extension hooks for
            // Pet, so every field is set here.
            rec.m_avatar = Dataset.LoadArray("avatar", q);
            rec.m_EnhCost = Dataset.LoadArray("EnhCost", q);
            rec.m_RunSpeed = q.RawGetFloat("RunSpeed");
            rec.m_AnimSpeedScale = q.RawGetFloat("AnimSpeedScale");
            rec.m_petwarModelScale = q.RawGetFloat("petwarModelScale");
            rec.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
            rec.m_quality = q.RawGetInt("quality");
            rec.m_icon = q.RawGetInt("icon");
            rec.m_special = q.RawGetBoolean("special");
            rec.m_modelScale = q.RawGetFloat("modelScale");
            rec.m_props = Dataset.LoadArray("props", q);
            rec.m_convertRate = Dataset.LoadArray("convertRate", q);
            rec.m_strongRate = Dataset.LoadArray("strongRate", q);
            rec.m_upProps = Dataset.LoadArray("upProps", q);
            return rec;
        }

        /// <summary>
        /// Fields are written only in ReadOne, so a record's values stay as read.
        /// </summary>
        public int id { get { return m_id; } }
        public DataTable avatar { get { return m_avatar; } }
        public DataTable EnhCost { get { return m_EnhCost; } }
        public float RunSpeed { get { return m_RunSpeed; } }
        public float AnimSpeedScale { get { return m_AnimSpeedScale; } }
        public float petwarModelScale { get { return m_petwarModelScale; } }
        public string name { get { return m_name; } }
        public int quality { get { return m_quality; } }
        public int icon { get { return m_icon; } }
        public bool special { get { return m_special; } }
        public float modelScale { get { return m_modelScale; } }
        public DataTable props { get { return m_props; } }
        public DataTable convertRate { get { return m_convertRate; } }
        public DataTable strongRate { get { return m_strongRate; } }
        public DataTable upProps { get { return m_upProps; } }
    }
}
