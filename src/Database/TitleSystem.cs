/*
 * Maps the "titlesystem" Lua dataset into read-only records keyed by integer id. The static
 * constructor loads the dataset on first use. On a cache miss, Get reads one entry through the Lua
 * stack and caches it, while CacheAll walks every integer key and fills the cache in one pass.
 * Reload and ClearCache empty the id cache and the key list together.
 */
using System;
using System.Collections.Generic;
using UniLua;
using Common;
using UniLuax;
using Common.Collections.Generic.Lit;

namespace Database
{
  public class TitleSystem
  {
     const string DBName = "titlesystem";

     public TitleSystem(){}
     private int m_id;
         public int id {get {return m_id;}}
     
     private string m_describe = string.Empty;
         public string describe {get {return m_describe;}}
     
     private int m_hide;
         public int hide {get {return m_hide;}}
     
     private string m_param = string.Empty;
         public string param {get {return m_param;}}
     
     private int m_position;
         public int position {get {return m_position;}}
     
     private int m_rank;
         public int rank {get {return m_rank;}}
     
     private float m_size;
         public float size {get {return m_size;}}
     
     private int m_special;
         public int special {get {return m_special;}}
     
     private int m_time;
         public int time {get {return m_time;}}
     
     private string m_title = string.Empty;
         public string title {get {return m_title;}}
     
     private int m_type1;
         public int type1 {get {return m_type1;}}
     
     private int m_type2;
         public int type2 {get {return m_type2;}}
     
     public static string DbName{ get { return DBName;}}
     
     static List<int> m_ids;
     static Common.Collections.Generic.Lit.Dictionary<int, TitleSystem> m_idCache;

     public static Common.Collections.Generic.Lit.Dictionary<int, TitleSystem> idCacheData{ get { return m_idCache;}}

     /// <summary>
     /// Registers the dataset with DBLoadedItems only when the load succeeds.
     /// </summary>
     static TitleSystem()
     {
         m_ids = null;
         m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, TitleSystem>() ;
         if (LuaDatabase.sharedInstance.Load(DBName))
         {
             DBLoadedItems.MarkAutoLoaded(DBName, typeof(TitleSystem));
         }
     }

     public static void Touch()
     {
     }
   
     public static bool EnsureLoaded()
     {
       return LuaDatabase.sharedInstance.Load (DBName);
     }
     public static bool Load ()
     {
       return LuaDatabase.sharedInstance.Load (DBName);
     }
     public static bool IsLoaded ()
     {
       return LuaDatabase.sharedInstance.IsLoaded (DBName);
     }
     public static bool Unload ()
     {
       return LuaDatabase.sharedInstance.Unload (DBName);
     }
     /// <summary>
     /// The caches are cleared even if the reload fails.
     /// </summary>
     public static bool Reload ()
     {
        bool ret = LuaDatabase.sharedInstance.Reload (DBName);
        ClearCache ();
        return ret;
     }

     /// <summary>
     /// Clears the cache, refills it from each integer key and returns the cached count. The saved
     /// stack top is restored in finally, so the pushed dataset is popped even if reading throws.
     /// </summary>
     public static int CacheAll()
     {
          ClearCache();
          LuaDatabase db = LuaDatabase.sharedInstance;
          ILuaState L = db.GetLuaState();
          int _oldTop = db.GetLuaTop();
          try
          {
             db.PushDataset (DBName);
             LuaDatabase.LuaTable_iForEach(L, (_L, id) =>
		         {
                    using(LuaDatabase.Query q = db.CreateQuery(-1))
                    {
                       TitleSystem one = ReadOne(q, id);
                       if (one != null)
                          m_idCache.Add(id, one);
                    }
		         });
          }
          finally
          {
              db.SetLuaTop(_oldTop);
          }
          return m_idCache.Count;
     }
     public static void ClearCache ()
     {
        m_idCache.Clear ();
        m_ids = null;
     }
     /// <summary>
     /// Reports zero and leaves the cache unchanged.
     /// </summary>
     public static int Sweep (bool force = false)
     {
        return 0;
     }

     /// <summary>
     /// The first call fixes m_ids. Later calls with sort true copy and re-sort it, and calls with
     /// sort false return the shared cached list.
     /// </summary>
     public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
     {
       if (m_ids == null)
       {
            m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys (DBName, sort, pred);
       }
       List<int> list = m_ids;
       if (sort)
       {
          int cnt = m_ids.Count;
          list = new List<int>(cnt);
          for (int i = 0; i < cnt; ++ i)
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
     /// Uses raw field reads. describe and title are decoded from UTF-8, while param is kept as
     /// read. Values that are not tables yield null.
     /// </summary>
     static TitleSystem ReadOne(LuaDatabase.Query q, int id)
     {
       if(q.IsTable())
       {
          TitleSystem r = new TitleSystem ();
           r.m_id = id;
           r.m_describe = Dataset.DecodeFromUtf8(q.RawGetString("describe"));
           r.m_hide = q.RawGetInt("hide");
           r.m_param = q.RawGetString("param");
           r.m_position = q.RawGetInt("position");
           r.m_rank = q.RawGetInt("rank");
           r.m_size = q.RawGetFloat("size");
           r.m_special = q.RawGetInt("special");
           r.m_time = q.RawGetInt("time");
           r.m_title = Dataset.DecodeFromUtf8(q.RawGetString("title"));
           r.m_type1 = q.RawGetInt("type1");
           r.m_type2 = q.RawGetInt("type2");

          return r;
       }
       return null;
     }

     /// <summary>
     /// Id 0 is never looked up. On a cache miss the value is pushed; a value that is not a table
     /// is removed from the stack and gives null, otherwise the record read from it is cached.
     /// </summary>
     public static TitleSystem Get(int id)
     {
       if (id == 0)
          return null;

       TitleSystem ret = null;
       if (m_idCache.TryGetValue (id, out ret))
         return ret;

       LuaDatabase db = LuaDatabase.sharedInstance;
       int top = db.PushDatasetValue (DBName, id);

       ILuaState ls = db.GetLuaState ();
       if (ls.IsTable (top) == false)
       {
         ls.Remove (top);
         return null;
       }

       using(LuaDatabase.Query q = db.CreateQuery(top))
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
  }
}
