/*
 * Exposes rows of the "di_mixcost" Lua dataset as objects with an id and a single value. The
 * static constructor loads the dataset on first use. Get reads single rows into a DataCacheLit
 * cache, and CacheAll fills that cache with every row. Reload and ClearCache empty the cache and
 * the key list, and Sweep hands pruning over to the cache.
 */
using System;
using System.Collections.Generic;

namespace Database {
  public class DiMixcost {
    const string DBName = "di_mixcost";

    int m_id;

    int m_di_mixcost;

    static List<int> m_ids = null;

    /// <summary>
    /// Unlike a plain dictionary, this cache type provides a Sweep operation, which the static
    /// Sweep method calls.
    /// </summary>
    static Common.DataCacheLit<int, DiMixcost> m_idCache = new Common.DataCacheLit<int, DiMixcost>();

    static DiMixcost () {
      if (UniLuax.LuaDatabase.sharedInstance.Load(DBName)) {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(DiMixcost));
      }
    }

    public int id {
      get { return m_id; }
    }

    public int di_mixcost {
      get { return m_di_mixcost; }
    }

    public static string DbName {
      get { return DBName; }
    }

    public static Common.DataCacheLit<int, DiMixcost> idCacheData {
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
    /// The Lua stack top is saved before the dataset is pushed and restored in finally; each
    /// iterated value at index -1 becomes a cached row.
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
        self.SetLuaTop(lvl0);
      }

      return m_idCache.Count;
    }

    public static void ClearCache () {
      m_idCache.Clear();
      m_ids = null;
    }

    /// <summary>
    /// Passes force through to the cache's own Sweep and returns its count.
    /// </summary>
    public static int Sweep (bool force = false) {
      return m_idCache.Sweep(force);
    }

    /// <summary>
    /// With sort set, a copy of the cached keys is sorted by pred, or in natural order when pred is
    /// null; the cached list itself keeps its order.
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
    /// The value is read from the row field whose key is the same string as the dataset name.
    /// </summary>
    static DiMixcost ReadOne (UniLuax.LuaDatabase.Query q, int id) {
      if (q.IsTable()) {
        return new DiMixcost{
        m_id = id, m_di_mixcost = q.RawGetInt(DBName)};
      }
      return null;
    }

    /// <summary>
    /// Id 0 short-circuits to null. A cache hit returns at once; otherwise the row is pushed, a
    /// non-table value is removed from the stack, and a table is read and cached.
    /// </summary>
    public static DiMixcost Get (int id) {
      if (id == 0)
        return null;
      DiMixcost obj = null;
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
