/*
 * Maps the "TierBonus" Lua dataset into read-only C# records. The static constructor loads the
 * dataset once, when the type is first used, and registers it with DBLoadedItems. Get and CacheAll
 * fill a per-id cache. GetTierBonusList and Get(id, key) build records from nested tables
 * addressed by path, and the lists are kept in a second dictionary. Reload reloads the data and
 * then clears both caches, so records read before the reload are not handed out again.
 */
using Common;
using Common.Collections.Generic.Lit;
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;

namespace Database
{
    public class TierBonus
    {
        const string DBName = "TierBonus";
        string m_TierName = string.Empty;
        
        public TierBonus()
        {
        }

        /// <summary>
        /// Runs before any static member is first used. The dataset is marked as auto-loaded only
        /// when Load returns true.
        /// </summary>
        static TierBonus()
        {
            m_ids = null;
            m_idCache = new DataCacheLit<int, TierBonus>();
            if (LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(TierBonus));
            }
        }

        public static string DbName { get { return DBName; } }


        static List<int> m_ids;
        static DataCacheLit<int, TierBonus> m_idCache;
        public static DataCacheLit<int, TierBonus> idCacheData { get { return m_idCache; } }

        /// <summary>
        /// Has no body; calling it only forces the static constructor, and so the dataset load, to
        /// run.
        /// </summary>
        public static void Touch()
        {
        }

        public static bool EnsureLoaded()
        {
            return LuaDatabase.sharedInstance.Load(DBName);
        }

        public static bool Load()
        {
            return LuaDatabase.sharedInstance.Load(DBName);
        }

        public static bool IsLoaded()
        {
            return LuaDatabase.sharedInstance.IsLoaded(DBName);
        }

        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload(DBName);
        }

        /// <summary>
        /// Both caches are cleared after the reload whether or not it succeeded, and the reload
        /// result is passed through.
        /// </summary>
        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            ClearCacheEx();
            return ret;
        }

        /// <summary>
        /// Rebuilds the id cache from every integer key of the dataset and returns how many records
        /// were cached. The stack top is saved first and restored in finally, so the pushed dataset
        /// and anything left by the loop are popped even if a read throws.
        /// </summary>
        public static int CacheAll()
        {
            ClearCache();
            var db = LuaDatabase.sharedInstance;
            ILuaState ls = db.GetLuaState();
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(
                    ls, (_L, id) =>
                    {
                        // Reads the value at stack index -1 for the current id. Ids whose value is
                        // not a table give null and are not cached.
                        using (LuaDatabase.Query q = db.CreateQuery(-1))
                        {
                            TierBonus one = ReadOne(q, id);
                            if (one != null)
                                m_idCache.Add(id, one);
                        }
                    });
            }
            finally
            {
                db.SetLuaTop(top);
            }
            return m_idCache.Count;
        }

        /// <summary>
        /// Drops the id cache and the key list, so the next GetKeys fetches the keys again. The
        /// per-id lists in idCache stay.
        /// </summary>
        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }

        public static int Sweep(bool force = false)
        {
            return m_idCache.Sweep(force);
        }

        /// <summary>
        /// Fetches the keys once and keeps them in m_ids. With sort false the cached list itself is
        /// returned, so changes a caller makes show up in later calls. With sort true a copy is
        /// sorted, by pred if given, else ascending.
        /// </summary>
        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            if (m_ids == null)
            {
                m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            List<int> list = m_ids;
            if (sort)
            {
                int cnt = m_ids.Count;
                list = new List<int>(cnt);
                for (int i = 0; i < cnt; i++)
                {
                    list.Add(m_ids[i]);
                }
                if (pred == null)
                {
                    list.Sort();
                }
                else
                {
                    list.Sort(pred);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns a new record only when the query points at a table; any other value gives null.
        /// </summary>
        static TierBonus ReadOne(LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                TierBonus r = new TierBonus();

                return r;
            }
            return null;
        }
        /// <summary>
        /// Id 0 always yields null. A cached record is returned first. Otherwise the dataset value
        /// for id is pushed; if it is not a table it is removed from the stack and null is
        /// returned. A record read from a table is cached before it is returned.
        /// </summary>
        public static TierBonus Get(int id)
        {
            if (id == 0)
                return null;

            TierBonus ret = null;
            if (m_idCache.TryGetValue(id, out ret, true))
                return ret;

            var db = LuaDatabase.sharedInstance;
            int top = db.PushDatasetValue(DBName, id);

            ILuaState ls = db.GetLuaState();
            if (!ls.IsTable(top))
            {
                ls.Remove(top);
                return null;
            }

            using (LuaDatabase.Query q = db.CreateQuery(top))
            {
                ret = ReadOne(q, id);
                if (ret != null)
                {
                    m_idCache.Add(id, ret);
                    return ret;
                }
            }
            return null;
        }

        /// <summary>
        /// Holds the lists built by GetTierBonusList, keyed by id; only ClearCacheEx empties it.
        /// </summary>
        private static System.Collections.Generic.Dictionary<int, List<TierBonus>> idCache = new System.Collections.Generic.Dictionary<int, List<TierBonus>>();

        private int m_id;
        public int id { get { return m_id; } }
        private int m_Count;
        public int Count { get { return m_Count; } }
        private int m_MulityOrPlus1;
        public int MulityOrPlus1 { get { return m_MulityOrPlus1; } }
        private int m_MulityOrPlus2;
        public int MulityOrPlus2 { get { return m_MulityOrPlus2; } }
        private int m_MulityOrPlus3;
        public int MulityOrPlus3 { get { return m_MulityOrPlus3; } }
        private int m_MulityOrPlus4;
        public int MulityOrPlus4 { get { return m_MulityOrPlus4; } }
        private int m_PropType1;
        public int PropType1 { get { return m_PropType1; } }
        private int m_PropType2;
        public int PropType2 { get { return m_PropType2; } }
        private int m_PropType3;
        public int PropType3 { get { return m_PropType3; } }
        private int m_PropType4;
        public int PropType4 { get { return m_PropType4; } }
        private int m_Skill1;
        public int Skill1 { get { return m_Skill1; } }
        private int m_Skill2;
        public int Skill2 { get { return m_Skill2; } }
        private int m_Skill3;
        public int Skill3 { get { return m_Skill3; } }
        private int m_Skill4;
        public int Skill4 { get { return m_Skill4; } }
        private int m_TierBonusID;
        public int TierBonusID { get { return m_TierBonusID; } }
        public string TierName { get { return m_TierName; } }
        private int m_Value1;
        public int Value1 { get { return m_Value1; } }
        private int m_Value2;
        public int Value2 { get { return m_Value2; } }
        private int m_Value3;
        public int Value3 { get { return m_Value3; } }
        private int m_Value4;
        public int Value4 { get { return m_Value4; } }

        /// <summary>
        /// Builds one record per integer key of the "TierBonus[1]" table by calling Get(id, key),
        /// and a null from Get is still added. Only non-empty lists are cached, so an empty list is
        /// rebuilt on each call.
        /// </summary>
        public static List<TierBonus> GetTierBonusList(int id)
        {
            List<TierBonus> items = null;
            if (idCache.TryGetValue(id, out items))
            {
                return items;
            }
            items = new List<TierBonus>();
            List<int> keys = LuaDatabase.sharedInstance.GetTableIKeys("TierBonus[1]", false, null);
            for (int i = 0; i < keys.Count; i++ )
            {
                items.Add(Get(id, keys[i]));
            }
            if (items != null && items.Count != 0)
            {
                idCache.Add(id, items);
            }
            return items;
        }

        /// <summary>
        /// Reads the table at path TierBonus[id][key] into a fresh record and stores key in Count;
        /// TierName is decoded from UTF-8. The result is not cached here, and a path that does not
        /// hold a table gives null.
        /// </summary>
        public static TierBonus Get(int id, int key)
        {
            var db = LuaDatabase.sharedInstance; 
            using (LuaDatabase.Query q = db.CreateQuery(string.Format("TierBonus[{0}][{1}]", id, key)))
            {
                if (q.IsTable())
                {
                    TierBonus r = new TierBonus();
                    r.m_id = id;
                    r.m_Count = key;
                    r.m_MulityOrPlus1 = q.GetInt("MulityOrPlus1");
                    r.m_MulityOrPlus2 = q.GetInt("MulityOrPlus2");
                    r.m_MulityOrPlus3 = q.GetInt("MulityOrPlus3");
                    r.m_MulityOrPlus4 = q.GetInt("MulityOrPlus4");
                    r.m_PropType1 = q.GetInt("PropType1");
                    r.m_PropType2 = q.GetInt("PropType2");
                    r.m_PropType3 = q.GetInt("PropType3");
                    r.m_PropType4 = q.GetInt("PropType4");
                    r.m_Skill1 = q.GetInt("Skill1");
                    r.m_Skill2 = q.GetInt("Skill2");
                    r.m_Skill3 = q.GetInt("Skill3");
                    r.m_Skill4 = q.GetInt("Skill4");
                    r.m_TierBonusID = q.GetInt("TierBonusID");
                    r.m_TierName = Dataset.DecodeFromUtf8(q.GetString("TierName"));
                    r.m_Value1 = q.GetInt("Value1");
                    r.m_Value2 = q.GetInt("Value2");
                    r.m_Value3 = q.GetInt("Value3");
                    r.m_Value4 = q.GetInt("Value4");

                    return r;
                }
            }
            return null;
        }
        /// <summary>
        /// Clears both caches. ClearCache alone leaves the per-id lists in place.
        /// </summary>
        public static void ClearCacheEx()
        {
            ClearCache();
            idCache.Clear();
        }
    }
}
