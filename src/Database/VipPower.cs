/*
 * Loads the "vip_power" Lua dataset and turns it into VipPower records grouped by id and then by
 * level. Each id's group is cached after its first lookup. Get(id) reads every level row under
 * vip_power[id] with one query per row, and Get(id, level) picks one row from that group. The
 * static constructor loads the dataset on first use of the class. Reload and ClearCache empty the
 * cache, so later lookups read the dataset again.
 */
namespace Database
{
    using System;
    using System.Collections.Generic;
    using UniLua;
    using UniLuax;

    public class VipPower
    {
        // Fields
        private static Dictionary<int, Dictionary<int, VipPower>> m_idCache;
        private string m_khd;
        private string m_name;
        private int m_id;
        private int m_level;
        private string m_txt;
        private int m_param1;
        private int m_param2;
        private int m_param3;
        private string m_icon;
        private const string DBName = "vip_power";

        // Methods
        static VipPower()
        {
            // The cache is created before Load, so it exists even when loading fails.
            // MarkAutoLoaded runs only when Load reports success.
            m_idCache = new Dictionary<int, Dictionary<int, VipPower>>();
            if (LuaDatabase.sharedInstance.Load("vip_power"))
            {
                DBLoadedItems.MarkAutoLoaded("vip_power", typeof(VipPower));
            }
        }

        public VipPower()
        {
            this.m_txt = string.Empty;
            this.m_name = string.Empty;
            this.m_khd = string.Empty;
            this.m_icon = string.Empty;
        }

        public static Dictionary<int, VipPower> Get(int id)
        {
            // Id 0 is treated as no record and returns null without touching the dataset or the
            // cache.
            if (id == 0)
            {
                return null;
            }
            Dictionary<int, VipPower> dictionary = null;
            if (m_idCache.TryGetValue(id, out dictionary))
            {
                return dictionary;
            }
            LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
            // The level keys are the integer keys of the table vip_power[id]. Sorting them makes
            // the rows read in ascending level order: for id 5 with keys 3, 1, 2 the paths read
            // are "vip_power[5][1]", "vip_power[5][2]" and "vip_power[5][3]".
            List<int> list = sharedInstance.GetTableIKeys(string.Format("vip_power[{0}]", id), false, null);
            list.Sort();
            if (list != null)
            {
                dictionary = new Dictionary<int, VipPower>();
                int num2 = 0;
                int count = list.Count;
                while (num2 < count)
                {
                    using (LuaDatabase.Query query = sharedInstance.CreateQuery(string.Format("vip_power[{0}][{1}]", id, list[num2])))
                    {
                        VipPower item = ReadOne(query, id, list[num2]);
                        // Rows that are not tables give null from ReadOne and are left out, so the
                        // group can hold fewer entries than the key list.
                        if (item != null)
                        {
                            dictionary.Add(list[num2], item);
                        }
                    }
                    num2++;
                }
                m_idCache.Add(id, dictionary);
            }
            return dictionary;
        }

        /// <summary>
        /// Returns null when the id has no group or when the group has no row for this level.
        /// </summary>
        public static VipPower Get(int id, int level)
        {
            VipPower power = null;
            Dictionary<int, VipPower> levels = Get(id);
            if (levels != null)
            {
                levels.TryGetValue(level, out power);
            }
            return power;
        }

        /// <summary>
        /// Empty body: calling it only forces the static constructor to run, which loads the
        /// dataset.
        /// </summary>
        public static void Touch()
        {
        }

        /// <summary>
        /// Builds one record from the row table the query points at, or returns null if the row is
        /// not a table. The four text fields pass through DecodeFromUtf8, and the three params are
        /// read as ints.
        /// </summary>
        private static VipPower ReadOne(LuaDatabase.Query q, int id, int level)
        {
            if (q.IsTable())
            {
                VipPower power = new VipPower();
                power.m_id = id;
                power.m_level = level;
                power.m_txt = Dataset.DecodeFromUtf8(q.RawGetString("txt"));
                power.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
                power.m_param1 = q.RawGetInt("param1");
                power.m_param2 = q.RawGetInt("param2");
                power.m_param3 = q.RawGetInt("param3");
                power.m_khd = Dataset.DecodeFromUtf8(q.RawGetString("khd"));
                power.m_icon = Dataset.DecodeFromUtf8(q.RawGetString("icon"));
                return power;
            }
            return null;
        }

        /// <summary>
        /// The cache is cleared whatever Reload returns, so records built from the old data are not
        /// served afterwards.
        /// </summary>
        public static bool Reload()
        {
            bool flag = LuaDatabase.sharedInstance.Reload("vip_power");
            ClearCache();
            return flag;
        }

        public static void ClearCache()
        {
            m_idCache.Clear();
        }

        /// <summary>
        /// Unlike the grouped Get, this method fetches the top-level keys from the dataset on every
        /// call and does not cache them.
        /// </summary>
        public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
        {
            return LuaDatabase.sharedInstance.GetDatasetIKeys("vip_power", sort, pred);
        }

        /// <summary>
        /// Only the dataset is unloaded. m_idCache is left as it is, so groups already cached are
        /// still returned by Get.
        /// </summary>
        public static bool Unload()
        {
            return LuaDatabase.sharedInstance.Unload("vip_power");
        }

        // Properties
        public int id
        {
            get
            {
                return this.m_id;
            }
        }

        public int level
        {
            get
            {
                return this.m_level;
            }
        }

        public string txt
        {
            get
            {
                return this.m_txt;
            }
        }

        public string name
        {
            get
            {
                return this.m_name;
            }
        }

        public int param1
        {
            get
            {
                return this.m_param1;
            }
        }

        public int param2
        {
            get
            {
                return this.m_param2;
            }
        }

        public int param3
        {
            get
            {
                return this.m_param3;
            }
        }

        public string khd
        {
            get
            {
                return this.m_khd;
            }
        }

        public string icon
        {
            get
            {
                return this.m_icon;
            }
        }

        public static string DbName
        {
            get
            {
                return "vip_power";
            }
        }

        /// <summary>
        /// Exposes the live cache object itself, so changes made through it affect what Get
        /// returns.
        /// </summary>
        public static Dictionary<int, Dictionary<int, VipPower>> idCacheData
        {
            get
            {
                return m_idCache;
            }
        }
    }
}
