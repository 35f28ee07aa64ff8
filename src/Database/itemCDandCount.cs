using System;
using System.Collections.Generic;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database {
  /// <summary>
  /// Read-only record holding one integer value per id from the itemCDandCount dataset. Records are
  /// shared through the id cache.
  /// </summary>
  public class ItemCDandCount {

    private const string DBName = "itemCDandCount"; // The database name for each dataset item.

    private int m_id;

    private int m_value;

    public ItemCDandCount() {
    }

    /// <summary>
    /// Loads the dataset on first use of the type and marks it as auto-loaded only when loading
    /// succeeds.
    /// </summary>
    static ItemCDandCount() {
      if (LuaDatabase.sharedInstance.Load(DBName)) {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(ItemCDandCount));
      }
    }

    // Database table cache(~keys).
    private static List<int> m_ids = null;
    public int id {
      get { return m_id; }
    }

    public int value {
      get { return m_value; }
    }

    public static string DbName {
      get { return DBName; }
    }
    public static Common.Collections.Generic.Lit.Dictionary<int, ItemCDandCount> idCacheData {
      get { return m_idCache; }
    }

    // Cached db items.
    private static Common.Collections.Generic.Lit.Dictionary<int, ItemCDandCount> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, ItemCDandCount>();

    // Force initialization.
    public static void Touch() {}

    // In case there is no auto-loading or cache manager is going to take effect, load database explicitly like this: 
    //
    //   Database.ItemCDandCount.EnsureLoaded();
    //
    public static bool EnsureLoaded() {
      return LuaDatabase.sharedInstance.Load(DBName);
    }

    public static bool Load() {
      return LuaDatabase.sharedInstance.Load(DBName);
    }

    public static bool IsLoaded() {
      return LuaDatabase.sharedInstance.IsLoaded(DBName);
    }

    public static bool Unload() {
      return LuaDatabase.sharedInstance.Unload(DBName);
    }

    public static bool Reload() {
      bool r = LuaDatabase.sharedInstance.Reload(DBName);
      ClearCache();
      return r;
    }

    // This function will cache all data from dataset, which may consume a certain amount of memory.
    public static int CacheAll() {
      // Clearing first keeps Add from throwing on ids that Get has already cached.
      ClearCache();

      LuaDatabase db = LuaDatabase.sharedInstance;
      ILuaState L = db.GetLuaState();
      int oldTop = db.GetLuaTop();
      try {
        db.PushDataset(DBName);
        LuaDatabase.LuaTable_iForEach(L, (_L, id)=> {
          using (var q = db.CreateQuery(-1)) {
            ItemCDandCount data = ReadOne(q, id);
            if (data != null) {
              m_idCache.Add(id, data);
            }
          }
        });
      }
      finally{
        // Restores the stack top even on an exception, which pops the pushed dataset.
        db.SetLuaTop(oldTop);
      }
      return idCacheData.Count;
    }

    // Clear all data which are already cached.
    public static void ClearCache() {
      idCacheData.Clear();
      m_ids = null;
    }

    public static int Sweep(bool force = false) {
      return 0;
    }

    public static List<int> GetKeys(bool sort=false, Comparison<int> pred=null) {
      if (m_ids == null) {
        m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
      }
      var r = m_ids;
      // When sorting, a sorted copy is returned and the cached key list keeps its order. Without
      // sorting, the shared list is returned.
      if (sort) {
        int count = m_ids.Count;
        r = new List<int>(count);
        for (int index = 0; index < count; ++index) {
          r.Add(m_ids[index]);
        }
        if (pred == null) {
          r.Sort();
        } else {
          r.Sort(pred);
        }
      }
      return r;
    }

    private static ItemCDandCount ReadOne(LuaDatabase.Query q, int id) {
      // Only table values produce a record; any other value gives null.
      if (q.IsTable()) {
        return new ItemCDandCount() {
          m_id = id,
          m_value = q.RawGetInt("value"),
        };
      }

      return null;
    }

    public static ItemCDandCount Get(int id) {
      // Id 0 always gives null and is never looked up or cached.
      if (id == 0) // in case the caller wants default value if key is missing.
        return null;

      ItemCDandCount rs = null;
      // case 1: cached.
      if (m_idCache.TryGetValue(id, out rs))
        return rs;

      LuaDatabase db = LuaDatabase.sharedInstance;
      int dbValueIndex = db.PushDatasetValue(DBName, id); // Fetch value by key or nil if missing or error occurs.

      ILuaState L = db.GetLuaState();
      if (!L.IsTable(dbValueIndex)) {
        // Pops the non-table value so the Lua stack stays balanced on a miss.
        L.Remove(dbValueIndex);
        return null;
      }

      using (var q = db.CreateQuery(dbValueIndex)) {
        rs = ReadOne(q, id);
        if (rs != null) {
          // Misses are not cached, so an absent id reaches Lua on every call.
          m_idCache.Add(id, rs);
          return rs;
        }
      }

      return null;
    }

  }

} // namespace Database
