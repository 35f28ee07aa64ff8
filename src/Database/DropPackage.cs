/*
 * Exposes rows of the "drop_package" Lua dataset as read-only objects keyed by integer id. The
 * static constructor loads the dataset on first use. Get reads single rows through ReadOne into a
 * DataCacheLit cache, and CacheAll reads every row into it. Reload and ClearCache drop the cache
 * and the key list, and Sweep hands pruning to the cache.
 */
using System;
using System.Collections.Generic;

namespace Database {
  public class DropPackage {
    const string DBName = "drop_package";

    int m_id;

    int m_itemId;

    int m_max;

    int m_min;

    int m_packageId;

    int m_weight;

    /// <summary>
    /// Null until GetKeys reads the dataset keys; ClearCache resets it.
    /// </summary>
    static List<int> m_ids = null;

    /// <summary>
    /// Id-keyed row cache whose Sweep method backs the static Sweep below.
    /// </summary>
    static Common.DataCacheLit<int, DropPackage> m_idCache = new Common.DataCacheLit<int, DropPackage>();

    static DropPackage () {
      if (UniLuax.LuaDatabase.sharedInstance.Load(DBName)) {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(DropPackage));
      }
    }

    public int id {
      get { return m_id; }
    }

    public int itemId {
      get { return m_itemId; }
    }

    public int max {
      get { return m_max; }
    }

    public int min {
      get { return m_min; }
    }

    public int packageId {
      get { return m_packageId; }
    }

    public int weight {
      get { return m_weight; }
    }

    public static string DbName {
      get { return DBName; }
    }

    public static Common.DataCacheLit<int, DropPackage> idCacheData {
      get { return m_idCache; }
    }

    public static void Touch () {
    }

    public static bool EnsureLoaded () {
      return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
    }

    public static bool Load () {
      return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
    }

    public static bool IsLoaded () {
      return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
    }

    public static bool Unload () {
      return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
    }

    public static bool Reload () {
      var ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
      ClearCache();
      return ret;
    }

    /// <summary>
    /// Empties the cache, then pushes the dataset and parses each iterated value at stack index -1;
    /// the returned count covers only the entries that were tables.
    /// </summary>
    public static int CacheAll () {
      ClearCache();
      var self = UniLuax.LuaDatabase.sharedInstance;
      var _L = self.GetLuaState();
      var lvl0 = self.GetLuaTop();
      try {
        self.PushDataset(DBName);
        UniLuax.LuaDatabase.LuaTable_iForEach(_L, (UniLua.ILuaState L, int id) => {
          using (var q = self.CreateQuery(-1)) {
            var item = ReadOne(q, id);
            if (item != null) {
              m_idCache.Add(id, item);
            }
          }
        });
      } finally {
        // The saved stack height is restored in finally, so the pushed dataset is popped even on
        // an exception.
        self.SetLuaTop(lvl0);
      }

      return m_idCache.Count;
    }

    public static void ClearCache () {
      m_idCache.Clear();
      m_ids = null;
    }

    /// <summary>
    /// Delegates to the cache's Sweep with the same force flag.
    /// </summary>
    public static int Sweep (bool force = false) {
      return m_idCache.Sweep(force);
    }

    /// <summary>
    /// An unsorted call shares the cached list; a sorted call copies it first, so sorting never
    /// reorders the cached keys.
    /// </summary>
    public static List<int> GetKeys (bool sort = false, Comparison<int> pred = null) {
      if (m_ids == null) {
        m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
      }

      List<int> result = m_ids;
      if (sort) {
        var len = m_ids.Count;
        result = new List<int>(len);
        for (var i = 0; i < len; ++i) {
          result.Add(m_ids[i]);
        }

        if (pred == null) {
          result.Sort();
        } else {
          result.Sort(pred);
        }
      }
      return result;
    }

    /// <summary>
    /// Non-table values produce null, and Get and CacheAll leave those out of the cache.
    /// </summary>
    static DropPackage ReadOne (UniLuax.LuaDatabase.Query q, int id) {
      if (q.IsTable()) {
        return new DropPackage{
        m_id = id, m_itemId = q.RawGetInt("itemId"), m_max = q.RawGetInt("max"), m_min = q.RawGetInt("min"), m_packageId = q.RawGetInt("packageId"), m_weight = q.RawGetInt("weight")};
      }
      return null;
    }

    /// <summary>
    /// Id 0 is rejected with null. The cache is checked before the Lua lookup; a non-table value is
    /// removed from the stack, and a parsed row is cached before it is returned.
    /// </summary>
    public static DropPackage Get (int id) {
      if (id == 0)
        return null;
      DropPackage obj = null;
      if (m_idCache.TryGetValue(id, out obj)) {
        return obj;
      }

      var self = UniLuax.LuaDatabase.sharedInstance;
      var idx = self.PushDatasetValue(DBName, id);
      var _L = self.GetLuaState();
      if (!_L.IsTable(idx)) {
        _L.Remove(idx);
        return null;
      }
      using (var q = self.CreateQuery(idx)) {
        var item = ReadOne(q, id);
        if (item != null) {
          m_idCache.Add(id, item);
          return item;
        }
      }

      return null;
    }
  }
}
