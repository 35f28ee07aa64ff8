/*
 * Exposes rows of the "drop" Lua dataset as read-only objects keyed by integer id, each holding
 * the integer columns of one row. The static constructor loads the dataset the first time the type
 * is used. Get reads rows on demand through ReadOne and keeps them in a static dictionary, while
 * CacheAll reads every row at once. GetKeys caches the key list, and Reload or ClearCache discards
 * both caches.
 */
using System;
using System.Collections.Generic;

namespace Database {
  public class Drop {
    const string DBName = "drop";

    int m_id;

    int m_dataId;

    int m_dropcontrol;

    int m_dropId;

    int m_dropType;

    int m_isbind;

    int m_max;

    int m_min;

    int m_probability;

    /// <summary>
    /// Key list filled on the first GetKeys call; ClearCache sets it back to null.
    /// </summary>
    static List<int> m_ids = null;

    /// <summary>
    /// Rows read so far, keyed by id, shared by Get and CacheAll.
    /// </summary>
    static Common.Collections.Generic.Lit.Dictionary<int, Drop> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Drop>();

    /// <summary>
    /// Loads the dataset once per process on first use of the type; it is marked auto-loaded only
    /// if loading succeeds.
    /// </summary>
    static Drop () {
      if (UniLuax.LuaDatabase.sharedInstance.Load(DBName)) {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(Drop));
      }
    }

    public int id {
      get { return m_id; }
    }

    public int dataId {
      get { return m_dataId; }
    }

    public int dropcontrol {
      get { return m_dropcontrol; }
    }

    public int dropId {
      get { return m_dropId; }
    }

    public int dropType {
      get { return m_dropType; }
    }

    public int isbind {
      get { return m_isbind; }
    }

    public int max {
      get { return m_max; }
    }

    public int min {
      get { return m_min; }
    }

    public int probability {
      get { return m_probability; }
    }

    public static string DbName {
      get { return DBName; }
    }

    public static Common.Collections.Generic.Lit.Dictionary<int, Drop> idCacheData {
      get { return m_idCache; }
    }

    /// <summary>
    /// Has no body, but calling it runs the static constructor if it has not run yet.
    /// </summary>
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

    /// <summary>
    /// Clears the cache after reloading so no row from the old data is returned.
    /// </summary>
    public static bool Reload () {
      var ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
      ClearCache();
      return ret;
    }

    /// <summary>
    /// Starts from an empty cache, pushes the dataset, and for each entry reads the value on top of
    /// the stack with ReadOne; the count returned is the number of rows cached.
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
        // Puts the stack back to the saved height whether or not iteration throws.
        self.SetLuaTop(lvl0);
      }

      return m_idCache.Count;
    }

    public static void ClearCache () {
      m_idCache.Clear();
      m_ids = null;
    }

    /// <summary>
    /// Always returns 0; the dictionary cache is not pruned.
    /// </summary>
    public static int Sweep (bool force = false) {
      return 0;
    }

    /// <summary>
    /// Returns the cached list itself when sort is false; with sort true it returns a sorted copy,
    /// by pred or by natural order.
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
    /// Maps each named column of the row table to its field; a non-table value yields null.
    /// </summary>
    static Drop ReadOne (UniLuax.LuaDatabase.Query q, int id) {
      if (q.IsTable()) {
        return new Drop{
        m_id = id, m_dataId = q.RawGetInt("dataId"), m_dropcontrol = q.RawGetInt("dropcontrol"), m_dropId = q.RawGetInt("dropId"), m_dropType = q.RawGetInt("dropType"), m_isbind = q.RawGetInt("isbind"), m_max = q.RawGetInt("max"), m_min = q.RawGetInt("min"), m_probability = q.RawGetInt("probability")};
      }
      return null;
    }

    /// <summary>
    /// Id 0 returns null. A cached row is returned at once; otherwise the row is pushed, a
    /// non-table value is removed from the stack, and a parsed row is added to the cache.
    /// </summary>
    public static Drop Get (int id) {
      if (id == 0)
        return null;
      Drop obj = null;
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
