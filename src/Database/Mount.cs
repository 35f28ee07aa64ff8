/*
 * Exposes the "mount" Lua dataset as typed records keyed by integer id, cached in a DataCacheLit
 * that Sweep can trim. Get reads one row on demand and CacheAll reads all rows, both through
 * ReadOne, which copies the scalar columns, decodes MountName from UTF-8 and calls the Speed hook
 * from MountEx. The allSkill property builds, once, a deduplicated list of skills across every
 * record and keeps it until ClearCacheEx. Reload clears the record cache, the key list and that
 * skill list; every Lua access restores the saved stack top afterwards.
 */
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;
using Common;
using UnityEngine;

namespace Database
{
    public class Mount
    {
        const string DBName = "mount";
        /// <summary>
        /// One property entry read by position: type, value as float, and opt.
        /// </summary>
        public class TProperty
        {
            public int m_type;
            public float m_val;
            public int m_opt;
        }
        /// <summary>
        /// Speed settings read from the first two elements of the Speed array; elements that are
        /// absent stay 0.
        /// </summary>
        public class Speed
        {
            public float m_param;
            public int m_opt;
        }
        int m_id;
        public int id { get { return m_id; } }
        int m_ConsumeNum;
        public int ConsumeNum { get { return m_ConsumeNum; } }
        int m_food;
        public int food { get { return m_food; } }
        int m_money;
        public int money { get { return m_money; } }
        int m_MountLv;
        public int MountLv { get { return m_MountLv; } }
        int m_MountModelID;
        public int MountModelID { get { return m_MountModelID; } }
        string m_MountName = string.Empty;
        public string MountName { get { return m_MountName; } }
        string m_Property = string.Empty;
        public string Property { get { return m_Property; } }
        int m_Skill;
        public int Skill { get { return m_Skill; } }
        static List<int> m_ids = null;
        /// <summary>
        /// Record cache keyed by id, filled by Get and CacheAll and trimmed by Sweep.
        /// </summary>
        static DataCacheLit<int, Mount> m_idCache = new DataCacheLit<int, Mount>();
        public static string DbName { get { return DBName; } }
        public static DataCacheLit<int, Mount> idCacheData { get { return m_idCache; } }
        
        /// <summary>
        /// Runs once before the first use of any static member; the dataset is recorded in
        /// DBLoadedItems only when the load reports success.
        /// </summary>
        static Mount()
        {
            // auto load DB
            if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
            {
                DBLoadedItems.MarkAutoLoaded(DBName, typeof(Mount));
            }
        }
        
        //是否触发静态构造函数
        public static void Touch()
        {
        }
         // 强制数据文件加载（ms级）
        public static bool EnsureLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }
        
        // 加载数据库(可多次调用)
        public static bool Load()
        {
            return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
        }
        
        // 判断数据库是否已加载
        public static bool IsLoaded()
        {
            return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
        }
        
        // 卸载数据库
        public static bool Unload()
        {
            return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
        }
        
        // 卸载数据库（强制本地重新加载）
        public static bool Reload()
        {
            bool ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
            ClearCache();
            // Also drops the skill list, because it was built from records of the old data.
            ClearCacheEx();
            return ret;
        }
        
        // 缓存数据表所有数据
        public static int CacheAll()
        {
            // ClearCache alone does not reset the skill list, so allSkill keeps whatever it built
            // earlier.
            ClearCache();
            var db = UniLuax.LuaDatabase.sharedInstance;
            var L = db.GetLuaState();
            int top = db.GetLuaTop();
            try
            {
                db.PushDataset(DBName);
                LuaDatabase.LuaTable_iForEach(L, delegate (ILuaState _L, int id) {
                    using (LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                        Mount rec = ReadOne(q, id);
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
        
        // 清除所有缓存
        public static void ClearCache()
        {
            m_idCache.Clear();
            m_ids = null;
        }
        // 删除未使用到的缓存数据
        public static int Sweep(bool force = false)
        {
            // Passes force through to the cache and returns whatever DataCacheLit.Sweep reports.
            return m_idCache.Sweep(force);
        }
        
        // 所有主键（返回的是LIST内部引用，不可流出函数外部，无tolua导出）
        public static System.Collections.Generic.List<int> GetKeys(bool sort = false, Comparison < int > pred = null)
        {
            // The first call fixes the cached list, passing its own sort and pred; later calls
            // reuse it whatever arguments they pass.
            if (m_ids == null)
            {
                m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
            }
            var ret = m_ids;
            // A sorted request gets a fresh copy so the shared cached list is never reordered; an
            // unsorted request gets the cached list itself.
            if (sort)
            {
                int count = m_ids.Count;
                ret = new List<int>(count);
                for (int i = 0; i < count; i++)
                {
                    ret.Add(m_ids[i]);
                }
                if (pred == null)
                    ret.Sort();
                else
                    ret.Sort(pred);
            }
            return ret;
        }
        
        /// <summary>
        /// Copies the scalar columns of one row, or returns null if the value is not a table.
        /// MountName goes through Dataset.DecodeFromUtf8 while Property is kept as the raw string;
        /// only the Speed hook is called afterwards, and only if MountEx provides it.
        /// </summary>
        private static Mount ReadOne(UniLuax.LuaDatabase.Query q, int id)
        {
            if (q.IsTable())
            {
                Mount rec = new Mount();
                rec.m_id = id;
                rec.m_ConsumeNum = q.RawGetInt("ConsumeNum");
                rec.m_food = q.RawGetInt("food");
                rec.m_money = q.RawGetInt("money");
                rec.m_MountLv = q.RawGetInt("MountLv");
                rec.m_MountModelID = q.RawGetInt("MountModelID");
                rec.m_MountName = Dataset.DecodeFromUtf8(q.RawGetString("MountName"));
                rec.m_Property = q.RawGetString("Property");
                rec.m_Skill = q.RawGetInt("Skill");
            if (MountEx.onLoadComplexField_Speed != null) MountEx.onLoadComplexField_Speed(rec, q);
                return rec;
            }
            else
            {
                return null;
            }
        }
        // 根据'id'获取一条数据(高效查询)
        public static Mount Get(int id)
        {
            // Id 0 is treated as no record and never reaches the cache or the database.
            if (id == 0)
                return null;
            
            Mount rec = null;
            if (m_idCache.TryGetValue(id, out rec, true))
            {
                return rec;
            }
            else
            {
                var db = UniLuax.LuaDatabase.sharedInstance;
                int top = db.PushDatasetValue(DBName, id);
                var L = db.GetLuaState();
                if (!L.IsTable(top))
                {
                    // A missing or non-table value is popped so the stack is left as it was before
                    // the push.
                    L.Remove(top); // remove invalid value from Lua stack
                    return null;
                }
                using (UniLuax.LuaDatabase.Query q = db.CreateQuery(top))
                {
                    rec = ReadOne(q, id);
                    if (rec != null)
                    {
                        // Only successfully built records are cached; a failed lookup goes back to
                        // the database on every call.
                        m_idCache.Add(id, rec);
                        return rec;
                    }
                }
            }
            return null;
        }
        
        
        /// <summary>
        /// A skill id paired with the value stored as its open level.
        /// </summary>
        public class SkillInfo
        {
            public int m_skillID;
            public int m_openLevel;
            public SkillInfo(int skill, int openLv)
            {
                m_skillID = skill;
                m_openLevel = openLv;
            }
        }
        /// <summary>
        /// Empties and drops the skill list so the next read of allSkill rebuilds it from the
        /// current records.
        /// </summary>
        public static void ClearCacheEx()
        {
            if (s_allSkills != null)
            {
                s_allSkills.Clear();
                s_allSkills = null;
            }
        }
        static List<SkillInfo> s_allSkills;
        /// <summary>
        /// Built on first read by walking the unsorted keys and calling Get on each; for every
        /// record with a skills array, each nonzero id not already listed is added with that
        /// record's id as the open level. A skill shared by several mounts is kept once, from the
        /// first record in key order, e.g. mounts 1 and 2 both listing skill 7 give one entry (7,
        /// 1). Exists scans the list each time, so building is quadratic in the number of distinct
        /// skills.
        /// </summary>
        public static List<SkillInfo> allSkill
        {
            get
            {
                if (s_allSkills == null)
                {
                    s_allSkills = new List<SkillInfo>();
                    var keys = GetKeys();
                    for (int i = 0; i < keys.Count; i++)
                    {
                        Mount table = Get(keys[i]);
                        // Records whose skills array was never filled are skipped.
                        if (table != null && table.m_skills != null)
                        {
                            for (int j = 0; j < table.m_skills.Length; j++)
                            {
                                if (table.m_skills[j] != 0 && !s_allSkills.Exists(o =>
                                {
                                    return table.m_skills[j] == o.m_skillID;
                                }))
                                {
                                    s_allSkills.Add(new SkillInfo(table.m_skills[j], table.id));
                                }
                            }
                        }
                    }
                }
                return s_allSkills;
            }
        }
        Speed m_speed;
        public Speed speed { get { return m_speed; } }
        int[] m_skills;
        public int[] skills { get { return m_skills; } }
        TProperty[] m_pros;
        public TProperty[] pros { get { return m_pros; } }
        /// <summary>
        /// Parses the "Property" field, when it is a table, into m_pros: each element is a row read
        /// by position as type, value (number cast to float) and opt.
        /// </summary>
        internal static void onLoadComplexField_Property(Mount data, UniLuax.LuaDatabase.Query q)
        {
            var L = q.LuaState;
            // Restored in finally, which pops the pushed field on every path, exceptions included.
            int top = L.GetTop();
            try
            {
                q.GetField("Property");
                if (L.IsTable(-1))
                {
                    Common.DataTable temp = new Common.DataTable();
                    Dataset.ReadLuaArray(L, temp);
                    data.m_pros = new TProperty [temp.GetArrayCount()];
                    for (int i = 0; i < temp.GetArrayCount(); i++)
                    {
                        data.m_pros[i] = new TProperty();
                        Common.DataTable value = temp.GetTable(i);
                        data.m_pros[i].m_type = value.GetValue(0).ToInteger();
                        data.m_pros[i].m_val = (float)value.GetValue(1).ToNumber();
                        data.m_pros[i].m_opt = value.GetValue(2).ToInteger();
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }
        }
        /// <summary>
        /// Parses the "Skill" field, when it is a table, into m_skills as a flat array of integers,
        /// one per element.
        /// </summary>
        internal static void onLoadComplexField_Skill(Mount data, UniLuax.LuaDatabase.Query q)
        {
            var L = q.LuaState;
            int top = L.GetTop();
            try
            {
                q.GetField("Skill");
                if (L.IsTable(-1))
                {
                    Common.DataTable temp = new Common.DataTable();
                    Dataset.ReadLuaArray(L, temp);
                    data.m_skills = new int [temp.GetArrayCount()];
                    for (int i = 0; i < temp.GetArrayCount(); i++)
                    {
                        data.m_skills[i] = temp.GetValue(i).ToInteger();
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }
        }
        /// <summary>
        /// Parses the "Speed" field: when it is a table a Speed object is created even if the array
        /// is empty. Example: {1.5} gives param 1.5 and opt 0, while {2, 1} gives param 2 and opt
        /// 1. A non-table field leaves speed null.
        /// </summary>
        internal static void onLoadComplexField_Speed(Mount data, UniLuax.LuaDatabase.Query q)
        {
            var L = q.LuaState;
            int top = L.GetTop();
            try
            {
                q.GetField("Speed");
                if (L.IsTable(-1))
                {
                    Common.DataTable temp = new Common.DataTable();
                    Dataset.ReadLuaArray(L, temp);
                    data.m_speed = new Speed();
                    if (temp.GetArrayCount() > 0)
                    {
                        data.m_speed.m_param = (float)temp.GetValue(0).ToNumber();
                    }
                    if (temp.GetArrayCount() > 1)
                    {
                        data.m_speed.m_opt = temp.GetValue(1).ToInteger();
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }
        }
    }
}
