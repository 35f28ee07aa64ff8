/*
 * Maps rows of the item Lua dataset into Item objects and caches them by id. The static
 * constructor loads the dataset once, on first use of the type. Get reads one row on demand,
 * CacheAll fills the cache from every row in one pass, and GetKeys lists the ids apart from the
 * cache. Reload and ClearCache both empty the id cache and the key list, so records and keys are
 * read afresh on the next call.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// One row of the item table, keyed by item id.
    /// </summary>
    public class Item
    {
        const string DBName = "item";

        int m_id;
        int m_iconPath;
        string m_name = string.Empty;
        int m_quality;

        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, Item> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Item>();

        /// <summary>
        /// Runs once, before the first use of any Item member; the type is marked as auto loaded
        /// only when Load reports success.
        /// </summary>
        static Item()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Item));
        }

        public static bool Reload()
        {
            // The cache is cleared whatever the reload returns, so a failed reload still drops
            // records that were read before it.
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
                // The dataset is pushed on the Lua stack and each entry is read through a query at
                // index -1, the top of the stack. Entries that are not tables are skipped, so the
                // count returned can be lower than the number of entries.
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        Item rec = ReadOne(q, id);
                        if (rec != null)
                            m_idCache.Add(id, rec);
                    }
                });
            }
            finally
            {
                // Restoring the saved top in finally leaves the Lua stack as it was, even if a row
                // read throws partway through.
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
        public static Item Get(int id)
        {
            if (id == 0)
                return null;

            Item rec = null;
            // A cache hit returns the same shared instance on every call, so a caller that keeps
            // it sees no change after Reload until it calls Get again.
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
                    m_idCache.Add(id, rec);
                    return rec;
                }
            }
            return null;
        }

        static Item ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new Item();
            rec.m_id = id;
            rec.m_iconPath = q.RawGetInt("iconPath");
            rec.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
            rec.m_quality = q.RawGetInt("quality");
            if (ItemEx.onLoadComplexField_Relation_UI != null) ItemEx.onLoadComplexField_Relation_UI(rec, q);
            return rec;
        }

        public int id { get { return m_id; } }
        public int iconPath { get { return m_iconPath; } }
        public string name { get { return m_name; } }
        public int quality { get { return m_quality; } }

        DataTable m_itemJump;

        // Reads the ItemJump array; ItemEx binds it as the Relation_UI hook.
        internal static void onLoadComplexField_ItemJump(Item data, LuaDatabase.Query q)
        {
            data.m_itemJump = Dataset.LoadArray("ItemJump", q);
        }
    }
}
