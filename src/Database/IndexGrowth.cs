/*
 * Exposes the rows of the "IndexGrowth" Lua dataset as read-only objects keyed by integer id,
 * using the shared LuaDatabase for every read. The type loads the dataset itself the first time it
 * is used. Get first checks a static cache; on a miss it pushes the row onto the Lua stack,
 * converts it through ReadOne and caches the new object. CacheAll fills the same cache by walking
 * the whole dataset. Reload and ClearCache empty both the row cache and the cached key list. All
 * of this state is static, and nothing here locks it.
 */
using System; // Type, Exception etc.
using System.Collections.Generic; // List<T>
using UnityEngine; // Debug.LogError(), ...
using UniLua; // ILuaState 
using UniLuax; // LuaDatabase

namespace Database
{

  public class IndexGrowth
  {

    private const string DBName = "IndexGrowth"; // The database name for each dataset item.

    /// <summary>
    /// The dataset key the row was requested under. ReadOne sets it from the caller's id, not from
    /// a field in the Lua table.
    /// </summary>
    private int m_id;

    /// <summary>
    /// Each field holds the value of the same-named key in the row table. Int fields are read with
    /// RawGetInt and float fields with RawGetFloat, so changing a field's type also means changing
    /// its getter in ReadOne.
    /// </summary>
    private int m_Index1;

    private int m_Index10;

    private int m_Index11;

    private int m_Index12;

    private int m_Index13;

    private int m_Index14;

    private int m_Index15;

    private int m_Index16;

    private int m_Index17;

    private float m_Index18;

    private float m_Index19;

    private int m_Index2;

    private float m_Index20;

    private int m_Index21;

    private int m_Index22;

    private int m_Index23;

    private float m_Index24;

    private int m_Index25;

    private float m_Index26;

    private float m_Index27;

    private float m_Index28;

    private float m_Index29;

    private int m_Index3;

    private float m_Index30;

    private float m_Index31;

    private float m_Index32;

    private float m_Index33;

    private float m_Index34;

    private float m_Index35;

    private int m_Index36;

    private float m_Index37;

    private float m_Index38;

    private float m_Index39;

    private int m_Index4;

    private float m_Index40;

    private float m_Index41;

    private float m_Index42;

    private float m_Index43;

    private float m_Index44;

    private float m_Index45;

    private float m_Index46;

    private int m_Index5;

    private int m_Index6;

    private int m_Index7;

    private int m_Index8;

    private int m_Index9;

    private int m_Level;

    /// <summary>
    /// A row built with this constructor has every field at zero; only ReadOne fills in values.
    /// </summary>
    public IndexGrowth()
    {
    }

    /// <summary>
    /// Runs once, before the type is first used, so any access to this class loads the dataset. The
    /// dataset is marked as auto-loaded only when Load reports success.
    /// </summary>
    static IndexGrowth()
    {
      if (LuaDatabase.sharedInstance.Load(DBName))
      {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(IndexGrowth));
      }
    }

    // Database table cache(~keys).
    private static List<int> m_ids = null;
    public int id
    {
      get { return m_id; }
    }

    public int Index1
    {
      get { return m_Index1; }
    }

    public int Index10
    {
      get { return m_Index10; }
    }

    public int Index11
    {
      get { return m_Index11; }
    }

    public int Index12
    {
      get { return m_Index12; }
    }

    public int Index13
    {
      get { return m_Index13; }
    }

    public int Index14
    {
      get { return m_Index14; }
    }

    public int Index15
    {
      get { return m_Index15; }
    }

    public int Index16
    {
      get { return m_Index16; }
    }

    public int Index17
    {
      get { return m_Index17; }
    }

    public float Index18
    {
      get { return m_Index18; }
    }

    public float Index19
    {
      get { return m_Index19; }
    }

    public int Index2
    {
      get { return m_Index2; }
    }

    public float Index20
    {
      get { return m_Index20; }
    }

    public int Index21
    {
      get { return m_Index21; }
    }

    public int Index22
    {
      get { return m_Index22; }
    }

    public int Index23
    {
      get { return m_Index23; }
    }

    public float Index24
    {
      get { return m_Index24; }
    }

    public int Index25
    {
      get { return m_Index25; }
    }

    public float Index26
    {
      get { return m_Index26; }
    }

    public float Index27
    {
      get { return m_Index27; }
    }

    public float Index28
    {
      get { return m_Index28; }
    }

    public float Index29
    {
      get { return m_Index29; }
    }

    public int Index3
    {
      get { return m_Index3; }
    }

    public float Index30
    {
      get { return m_Index30; }
    }

    public float Index31
    {
      get { return m_Index31; }
    }

    public float Index32
    {
      get { return m_Index32; }
    }

    public float Index33
    {
      get { return m_Index33; }
    }

    public float Index34
    {
      get { return m_Index34; }
    }

    public float Index35
    {
      get { return m_Index35; }
    }

    public int Index36
    {
      get { return m_Index36; }
    }

    public float Index37
    {
      get { return m_Index37; }
    }

    public float Index38
    {
      get { return m_Index38; }
    }

    public float Index39
    {
      get { return m_Index39; }
    }

    public int Index4
    {
      get { return m_Index4; }
    }

    public float Index40
    {
      get { return m_Index40; }
    }

    public float Index41
    {
      get { return m_Index41; }
    }

    public float Index42
    {
      get { return m_Index42; }
    }

    public float Index43
    {
      get { return m_Index43; }
    }

    public float Index44
    {
      get { return m_Index44; }
    }

    public float Index45
    {
      get { return m_Index45; }
    }

    public float Index46
    {
      get { return m_Index46; }
    }

    public int Index5
    {
      get { return m_Index5; }
    }

    public int Index6
    {
      get { return m_Index6; }
    }

    public int Index7
    {
      get { return m_Index7; }
    }

    public int Index8
    {
      get { return m_Index8; }
    }

    public int Index9
    {
      get { return m_Index9; }
    }

    public int Level
    {
      get { return m_Level; }
    }

    public static string DbName
    {
      get { return DBName; }
    }
    /// <summary>
    /// Returns the live cache dictionary itself, so adding or removing entries through it changes
    /// what Get returns.
    /// </summary>
    public static Common.Collections.Generic.Lit.Dictionary<int, IndexGrowth> idCacheData
    {
      get { return m_idCache; }
    }

    // Cached db items.
    private static Common.Collections.Generic.Lit.Dictionary<int, IndexGrowth> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, IndexGrowth>();

    // Force initialization.
    public static void Touch() { }

    // In case there is no auto-loading or cache manager is going to take effect, load database explicitly like this: 
    //
    //   Database.IndexGrowth.EnsureLoaded();
    //
    public static bool EnsureLoaded()
    {
      // Load below does exactly the same thing.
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
      // Does not clear the cache, so rows cached before unloading are still returned by Get.
      return LuaDatabase.sharedInstance.Unload(DBName);
    }

    public static bool Reload()
    {
      bool r = LuaDatabase.sharedInstance.Reload(DBName);
      // The cache is cleared whether or not the reload succeeded, so later Get calls read rows
      // again from the Lua side.
      ClearCache();
      return r;
    }

    // This function will cache all data from dataset, which may consume a certain amount of memory.
    public static int CacheAll()
    {
      // Starting from an empty cache means that, afterwards, the cache holds exactly the rows read
      // in this pass.
      ClearCache();

      LuaDatabase db = LuaDatabase.sharedInstance;
      ILuaState L = db.GetLuaState();
      // The finally block restores this stack top, which drops the pushed dataset and anything
      // left behind by the iteration, even if a read throws.
      int oldTop = db.GetLuaTop();
      try
      {
        db.PushDataset(DBName);
        // For each key the iteration visits, the callback builds a query on the top stack slot
        // (-1). ReadOne returns null for values that are not tables, and those entries are
        // skipped.
        LuaDatabase.LuaTable_iForEach(L, (_L, id) =>
         {
           using (var q = db.CreateQuery(-1))
           {
             IndexGrowth data = ReadOne(q, id);
             if (data != null)
             {
               m_idCache.Add(id, data);
             }
           }
         });
      }
      finally
      {
        db.SetLuaTop(oldTop);
      }
      // This is the number of rows cached, which can be smaller than the number of keys visited.
      return idCacheData.Count;
    }

    // Clear all data which are already cached.
    public static void ClearCache()
    {
      idCacheData.Clear();
      // Dropping the key list makes the next GetKeys call fetch the keys again.
      m_ids = null;
    }

    public static int Sweep(bool force = false)
    {
      return 0;
    }

    /// <summary>
    /// The first call fetches the key list and keeps it in m_ids, passing that call's sort and pred
    /// to the fetch. Later calls reuse the stored list. With sort false, the stored list itself is
    /// returned, so a caller that changes it changes what later calls see. With sort true, a sorted
    /// copy is returned and the stored list is left as it was. For example, if m_ids holds [3,1,2],
    /// GetKeys(true) returns a new [1,2,3].
    /// </summary>
    public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
    {
      if (m_ids == null)
      {
        m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
      }
      var r = m_ids;
      if (sort)
      {
        int count = m_ids.Count;
        r = new List<int>(count);
        for (int index = 0; index < count; ++index)
        {
          r.Add(m_ids[index]);
        }
        if (pred == null)
        {
          r.Sort();
        }
        else
        {
          r.Sort(pred);
        }
      }
      return r;
    }

    private static IndexGrowth ReadOne(LuaDatabase.Query q, int id)
    {
      // Returns null when the queried value is not a table; the id comes from the caller.
      if (q.IsTable())
      {
        // Each field is read from the key with the same name as the field without its m_ prefix.
        return new IndexGrowth()
        {
          m_id = id,
          m_Index1 = q.RawGetInt("Index1"),
          m_Index10 = q.RawGetInt("Index10"),
          m_Index11 = q.RawGetInt("Index11"),
          m_Index12 = q.RawGetInt("Index12"),
          m_Index13 = q.RawGetInt("Index13"),
          m_Index14 = q.RawGetInt("Index14"),
          m_Index15 = q.RawGetInt("Index15"),
          m_Index16 = q.RawGetInt("Index16"),
          m_Index17 = q.RawGetInt("Index17"),
          m_Index18 = q.RawGetFloat("Index18"),
          m_Index19 = q.RawGetFloat("Index19"),
          m_Index2 = q.RawGetInt("Index2"),
          m_Index20 = q.RawGetFloat("Index20"),
          m_Index21 = q.RawGetInt("Index21"),
          m_Index22 = q.RawGetInt("Index22"),
          m_Index23 = q.RawGetInt("Index23"),
          m_Index24 = q.RawGetFloat("Index24"),
          m_Index25 = q.RawGetInt("Index25"),
          m_Index26 = q.RawGetFloat("Index26"),
          m_Index27 = q.RawGetFloat("Index27"),
          m_Index28 = q.RawGetFloat("Index28"),
          m_Index29 = q.RawGetFloat("Index29"),
          m_Index3 = q.RawGetInt("Index3"),
          m_Index30 = q.RawGetFloat("Index30"),
          m_Index31 = q.RawGetFloat("Index31"),
          m_Index32 = q.RawGetFloat("Index32"),
          m_Index33 = q.RawGetFloat("Index33"),
          m_Index34 = q.RawGetFloat("Index34"),
          m_Index35 = q.RawGetFloat("Index35"),
          m_Index36 = q.RawGetInt("Index36"),
          m_Index37 = q.RawGetFloat("Index37"),
          m_Index38 = q.RawGetFloat("Index38"),
          m_Index39 = q.RawGetFloat("Index39"),
          m_Index4 = q.RawGetInt("Index4"),
          m_Index40 = q.RawGetFloat("Index40"),
          m_Index41 = q.RawGetFloat("Index41"),
          m_Index42 = q.RawGetFloat("Index42"),
          m_Index43 = q.RawGetFloat("Index43"),
          m_Index44 = q.RawGetFloat("Index44"),
          m_Index45 = q.RawGetFloat("Index45"),
          m_Index46 = q.RawGetFloat("Index46"),
          m_Index5 = q.RawGetInt("Index5"),
          m_Index6 = q.RawGetInt("Index6"),
          m_Index7 = q.RawGetInt("Index7"),
          m_Index8 = q.RawGetInt("Index8"),
          m_Index9 = q.RawGetInt("Index9"),
          m_Level = q.RawGetInt("Level"),
        };
      }

      return null;
    }

    public static IndexGrowth Get(int id)
    {
      // Id 0 means "no row": it is never looked up or cached.
      if (id == 0) // in case the caller wants default value if key is missing.
        return null;

      IndexGrowth rs = null;
      // case 1: cached.
      if (m_idCache.TryGetValue(id, out rs))
        return rs;

      LuaDatabase db = LuaDatabase.sharedInstance;
      // The value is left on the Lua stack; the returned index is where it sits.
      int dbValueIndex = db.PushDatasetValue(DBName, id); // Fetch value by key or nil if missing or error occurs.

      ILuaState L = db.GetLuaState();
      if (!L.IsTable(dbValueIndex))
      {
        // A value that is not a table is removed first, so the stack is left as it was before the
        // push.
        L.Remove(dbValueIndex);
        return null;
      }

      // The query is disposed when this block ends. The row is cached only when ReadOne produced
      // one.
      using (var q = db.CreateQuery(dbValueIndex))
      {
        rs = ReadOne(q, id);
        if (rs != null)
        {
          m_idCache.Add(id, rs);
          return rs;
        }
      }

      // Reached only when ReadOne returns null. Nothing is cached in that case, so every later Get
      // for this id reads the Lua side again.
      return null;
    }

  }

}
