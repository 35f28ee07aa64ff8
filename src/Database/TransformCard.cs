/*
 * Maps the "transform" Lua dataset, where each id holds a table of per-level entries, into card
 * records. The static constructor loads the dataset on first use. Get and CacheAll go through
 * ReadOne, which fills in only the id. GetById reads every level under an id through ReadOneEx and
 * its three helpers for skills, required fragments and attributes, and caches the array in
 * m_idCacheEx. GetByIdAndLevel picks one level out of that array, and Reload clears both caches
 * through ClearCacheEx.
 */
using Common;
using Common.Collections.Generic.Lit;
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;

namespace Database
{
    public class TransformCard
    {
        const string DBName = "transform";
        int m_id;
        /// <summary>
        /// Prefix for icon paths; ReadOneEx appends the numeric Icon field, so Icon 12 gives
        /// "Textures/card/card12".
        /// </summary>
        const string cardPath = "Textures/card/card";
        
        string m_icon = string.Empty;
        public TransformCard()
        {
        }
        public int id { get { return m_id; } }
        public static string DbName { get { return DBName; } }


        static List<int> m_ids;
        static Common.Collections.Generic.Lit.Dictionary<int, TransformCard> m_idCache;
        public static Common.Collections.Generic.Lit.Dictionary<int, TransformCard> idCacheData { get { return m_idCache; } }

        /// <summary>
        /// Creates both caches before loading; the dataset is marked auto-loaded only when Load
        /// succeeds.
        /// </summary>
        static TransformCard()
        {
            m_idCacheEx = new System.Collections.Generic.Dictionary<int, TransformCard[]>();
            m_ids = null;
            m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, TransformCard>();
            if (LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(TransformCard));
            }
        }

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
        /// Clears both the id cache and the per-level arrays after reloading, whatever the result.
        /// </summary>
        public static bool Reload()
        {
            bool ret = LuaDatabase.sharedInstance.Reload(DBName);
            ClearCacheEx();
            return ret;
        }

        /// <summary>
        /// Clears the cache, refills it through ReadOne for every integer key and returns the
        /// count. The saved stack top is restored in finally even if a read throws.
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
                        using (LuaDatabase.Query q = db.CreateQuery(-1))
                        {
                            TransformCard one = ReadOne(q, id);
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

        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }

        /// <summary>
        /// Reports zero and leaves the cache unchanged.
        /// </summary>
        public static int Sweep(bool force = false)
        {
            return 0;
        }

        /// <summary>
        /// The first call fixes m_ids. With sort false the shared cached list is returned, and with
        /// sort true a sorted copy is returned.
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
        /// Sets only the id; the card fields are filled by ReadOneEx through GetById.
        /// </summary>
        static TransformCard ReadOne(LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                TransformCard r = new TransformCard();
                r.m_id = id;
                return r;
            }
            return null;
        }
        /// <summary>
        /// Id 0 yields null. On a cache miss, a value that is not a table is removed from the
        /// pushed stack slot and gives null, otherwise the id-only record is cached.
        /// </summary>
        public static TransformCard Get(int id)
        {
            if (id == 0)
                return null;

            TransformCard ret = null;
            if (m_idCache.TryGetValue(id, out ret))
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


        private int m_cardID;
        public int CardID { get { return m_cardID; } }
        private int m_level;
        public int Level { get { return m_level; } }
        private int m_class;
        public int Class { get { return m_class; } }
        private int m_needCardId;
        public int NeedCardID { get { return m_needCardId; } }
        private int m_needCardNum;
        public int NeedCardNum { get { return m_needCardNum; } }
        private int m_needMoney;
        public int NeedMoney { get { return m_needMoney; } }
        private float m_cardWeight;
        public float CardWeight { get { return m_cardWeight; } }
        public string Icon { get { return m_icon; } }
        private string m_name = string.Empty;
        public string Name { get { return m_name; } }
        private string m_cardDesc = string.Empty;
        public string CardDesc { get { return m_cardDesc; } }
        private string m_funcDesc = string.Empty;
        public string FuncDesc { get { return m_funcDesc; } }
        private int[] m_SkillId;
        public int[] SkillId { get { return m_SkillId; } }
        private TProperty[] m_AddAttribute;
        public TProperty[] AddAttribute { get { return m_AddAttribute; } }

        /// <summary>
        /// Holds the per-level arrays from GetById, keyed by id. Entries are only replaced, or
        /// cleared by ClearCacheEx; they are never evicted.
        /// </summary>
        private static System.Collections.Generic.Dictionary<int, TransformCard[]> m_idCacheEx = new System.Collections.Generic.Dictionary<int, TransformCard[]>();

        /// <summary>
        /// Lists the integer keys of transform[id] and reads each one as a level row, so keys 1, 2
        /// and 3 give a three-element array with levels 1, 2 and 3. Rows that are not tables leave
        /// null slots. The array is cached even when empty. If the key list is null, nothing is
        /// cached and null is returned, so the next call tries again.
        /// </summary>
        public static TransformCard[] GetById(int id)
        {
            if (id == 0)
            {
                return null;
            }
            TransformCard[] ret = null;
            if (m_idCacheEx.TryGetValue(id, out ret))
            {
                return ret;
            }
            var db = LuaDatabase.sharedInstance;
            List<int> ids = db.GetTableIKeys(string.Format("{0}[{1}]", DBName, id), false, null);
            if (ids != null)
            {
                TransformCard[] cards = new TransformCard[ids.Count];
                for(int i = 0; i < ids.Count; i ++)
                {
                    using (LuaDatabase.Query q = db.CreateQuery(string.Format("{0}[{1}][{2}]", DBName, id, ids[i])))
                    {
                        cards[i] = ReadOneEx(q, id, ids[i]);
                    }
                }
                m_idCacheEx[id] = cards;
                ret = cards;
            }
            return ret;

        }

        /// <summary>
        /// Scans the array from GetById in order and returns the first non-null card whose Level
        /// equals level, else null. With keys 1 to 3, level 2 finds cards[1].
        /// </summary>
        public static TransformCard GetByIdAndLevel(int id, int level)
        {
            if (id == 0)
            {
                return null;
            }
            TransformCard[] cards = GetById(id);
            if (cards != null)
            {
                for (int i = 0; i < cards.Length; i++)
                {
                    if (cards[i] != null && cards[i].Level == level)
                    {
                        return cards[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The level argument is the row's key, and CardID repeats the id. String fields are
        /// decoded from UTF-8. When their arrays are absent, SkillId and AddAttribute stay null and
        /// the needed-card fields stay 0.
        /// </summary>
        static TransformCard ReadOneEx(LuaDatabase.Query q, int id, int level)
        {
            if (q.IsTable())
            {
                TransformCard r = new TransformCard();
                r.m_id = id;
                r.m_cardID = id;
                r.m_level = level;
                r.m_class = q.RawGetInt("Class");
                r.m_needMoney = q.RawGetInt("Money");
                r.m_cardWeight = q.RawGetFloat("CardPoint");
                r.m_icon = cardPath + q.RawGetInt("Icon");
                r.m_name = Dataset.DecodeFromUtf8(q.RawGetString("Name"));
                r.m_cardDesc = Dataset.DecodeFromUtf8(q.RawGetString("Des1"));
                r.m_funcDesc = Dataset.DecodeFromUtf8(q.RawGetString("Des2"));
                onLoadComplexField_Skill(r, q);
                onLoadComplexField_NeedCard(r, q);
                onLoadComplexField_AddAttribute(r, q);

                return r;
            }
            return null;
        }
        /// <summary>
        /// Also empties the per-level arrays, which ClearCache leaves in place.
        /// </summary>
        public static void ClearCacheEx()
        {
            ClearCache();
            m_idCacheEx.Clear();
        }
        /// <summary>
        /// Copies the CardSkill array element by element into SkillId, keeping its order and count.
        /// </summary>
        static void onLoadComplexField_Skill(TransformCard data, LuaDatabase.Query q)
        {
            DataTable data_sub = Dataset.LoadArray("CardSkill", q);
            if (data_sub != null)
            {
                int cnt = data_sub.GetArrayCount();
                int[] itemList = new int[cnt];
                for (int i = 0; i < cnt; i ++)
                {
                    itemList[i] = data_sub.Get<int>(i);
                }
                data.m_SkillId = itemList;
            }
        }
        /// <summary>
        /// Fragment is read as a pair: element 0 is the needed card id and element 1 the needed
        /// count.
        /// </summary>
        static void onLoadComplexField_NeedCard(TransformCard data, LuaDatabase.Query q)
        {
            DataTable data_sub = Dataset.LoadArray("Fragment", q);
            if (data_sub != null)
            {
                data.m_needCardId = data_sub.Get<int>(0);
                data.m_needCardNum = data_sub.Get<int>(1);
            }
        }
        /// <summary>
        /// Reads the Property field as an array of triples. For example, {3, 1.5, 1} gives id 3,
        /// value 1.5 and calcType true, since any nonzero third element counts as true. The stack
        /// top is saved first and reset in finally, which removes whatever GetField left on the
        /// stack, table or not.
        /// </summary>
        static void onLoadComplexField_AddAttribute(TransformCard data, LuaDatabase.Query q)
        {
            ILuaState ls = q.LuaState;
            int top = ls.GetTop();
            try
            {
                q.GetField("Property");
                if (ls.IsTable(-1))
                {
                    DataTable data_sub = new Common.DataTable();
                    Dataset.ReadLuaArray(ls, data_sub);
                    data.m_AddAttribute = new TProperty[data_sub.GetArrayCount()];
                    for (int i = 0; i < data_sub.GetArrayCount(); ++i)
                    {
                        data.m_AddAttribute[i] = new TProperty();
                        DataTable item = data_sub.GetValue(i).ToTable();
                        data.m_AddAttribute[i].id = item.GetValue(0).ToInteger();
                        data.m_AddAttribute[i].value = (float)item.GetValue(1).ToNumber();
                        data.m_AddAttribute[i].calcType = (item.GetValue(2).ToInteger() != 0);
                    }
                }
            }
            finally
            {
                ls.SetTop(top);
            }
        }
    }
}
