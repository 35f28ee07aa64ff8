/*
 * Looks up server message texts in the serverstrings Lua dataset by integer id and caches them as
 * ServerStrings records. The static constructor loads the dataset on first use. Get fills the
 * cache one row at a time, CacheAll rebuilds it from every row, and GetKeys returns ids from a
 * list kept apart from the cache. ParseNotice builds on Get to swap a numeric notice for its text,
 * and Reload or ClearCache force both the cache and the id list to be read again.
 */
using System;
using System.Collections.Generic;
using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// Texts that server messages name by id, keyed by that id.
    /// </summary>
    public class ServerStrings
    {
        const string DBName = "serverstrings";

        int m_id;
        /// <summary>
        /// The text is private and has no getter; ParseNotice is the only member that reads it.
        /// </summary>
        string m_text = string.Empty;

        static List<int> m_ids = null;
        static Common.Collections.Generic.Lit.Dictionary<int, ServerStrings> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, ServerStrings>();

        static ServerStrings()
        {
            // auto load DB
            if (LuaDatabase.sharedInstance.Load(DBName))
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(ServerStrings));
        }

        public static bool Reload()
        {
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
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        ServerStrings rec = ReadOne(q, id);
                        if (rec != null)
                            m_idCache.Add(id, rec);
                    }
                });
            }
            finally
            {
                db.SetLuaTop(top);
            }
            // The count covers only rows read as tables. Ids that ParseNotice later asks for but
            // that have no row still miss the cache and go to the dataset.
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
        public static ServerStrings Get(int id)
        {
            if (id == 0)
                return null;

            ServerStrings rec = null;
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

        static ServerStrings ReadOne(LuaDatabase.Query q, int id)
        {
            if (!q.IsTable())
                return null;

            var rec = new ServerStrings();
            rec.m_id = id;
            // text holds the DecodeFromUtf8 result of the raw string column, so ParseNotice
            // returns the decoded form.
            rec.m_text = Dataset.DecodeFromUtf8(q.RawGetString("text"));
            return rec;
        }

        public int id { get { return m_id; } }

        /// <summary>
        /// A notice that is only a number names a row and becomes its text; any other notice, or
        /// a number with no row, is shown as sent.
        /// </summary>
        public static string ParseNotice(string notice)
        {
            int id;
            // int.TryParse with default styles accepts a leading sign and surrounding spaces, so "
            // 42" looks up row 42 and "-5" looks up row -5. A null or empty notice skips the parse
            // and is returned unchanged.
            if (!string.IsNullOrEmpty(notice) && int.TryParse(notice, out id))
            {
                // "0" parses to 0, which Get rejects, so it comes back as "0".
                var rec = Get(id);
                if (rec != null)
                    return rec.m_text;
            }
            return notice;
        }
    }
}
