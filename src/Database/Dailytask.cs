/*
 * Exposes rows of the "Dailytask" dataset in the shared Lua database as read-only objects keyed by
 * integer id. The static constructor loads the dataset the first time the type is used. Get reads
 * one row on demand through ReadOne and keeps it in a static cache, while CacheAll fills that
 * cache with every row in one pass. GetKeys keeps the dataset's key list, and Reload and
 * ClearCache drop both cached values so later calls read fresh data.
 */
using System;
using System.Collections.Generic;

namespace Database {
  public class Dailytask {
    const string DBName = "Dailytask";

    int m_id;

    int m_group;

    int m_reward_exp;

    string m_reward_item1 = string.Empty;

    string m_reward_item2 = string.Empty;

    int m_reward_money;

    int m_show_item1;

    int m_show_item2;

    int m_show_item3;

    int m_show_item4;

    /// <summary>
    /// Key list filled lazily by GetKeys; it stays null until then and is reset to null by
    /// ClearCache.
    /// </summary>
    static List<int> m_ids = null;

    /// <summary>
    /// Rows already read, keyed by id; Get adds to it one row at a time and CacheAll refills it
    /// whole.
    /// </summary>
    static Common.Collections.Generic.Lit.Dictionary<int, Dailytask> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Dailytask>();

    List<int> m_show_itemList;

    /// <summary>
    /// Runs once, before the first use of the type; the dataset is marked auto-loaded only when
    /// Load reports success.
    /// </summary>
    static Dailytask () {
      if (UniLuax.LuaDatabase.sharedInstance.Load(DBName)) {
        DBLoadedItems.MarkAutoLoaded(DBName, typeof(Dailytask));
      }
    }

    public int id {
      get { return m_id; }
    }

    public int group {
      get { return m_group; }
    }

    public int reward_exp {
      get { return m_reward_exp; }
    }

    public string reward_item1 {
      get { return m_reward_item1; }
    }

    public string reward_item2 {
      get { return m_reward_item2; }
    }

    public int reward_money {
      get { return m_reward_money; }
    }

    public int show_item1 {
      get { return m_show_item1; }
    }

    public int show_item2 {
      get { return m_show_item2; }
    }

    public int show_item3 {
      get { return m_show_item3; }
    }

    public int show_item4 {
      get { return m_show_item4; }
    }

    public static string DbName {
      get { return DBName; }
    }

    public static Common.Collections.Generic.Lit.Dictionary<int, Dailytask> idCacheData {
      get { return m_idCache; }
    }

    /// <summary>
    /// The empty body still forces the static constructor to run, so calling Touch is enough to
    /// load the dataset.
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
    /// The cache is cleared after reloading so Get cannot return rows read from the old data.
    /// </summary>
    public static bool Reload () {
      var ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
      ClearCache();
      return ret;
    }

    /// <summary>
    /// Clears the cache, pushes the dataset and calls ReadOne for each entry the iterator visits,
    /// reading the value at the top of the stack; entries that are not tables are skipped, and the
    /// result is the number of rows cached.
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
        // Restores the Lua stack height saved before the push, in the finally block, so the stack
        // stays balanced even if a row read throws.
        self.SetLuaTop(lvl0);
      }

      return m_idCache.Count;
    }

    public static void ClearCache () {
      m_idCache.Clear();
      m_ids = null;
    }

    /// <summary>
    /// The plain dictionary cache has nothing to sweep, so this returns 0 and leaves the cache
    /// untouched.
    /// </summary>
    public static int Sweep (bool force = false) {
      return 0;
    }

    /// <summary>
    /// The unsorted call returns the shared cached list itself. With sort set it returns a sorted
    /// copy, so [3,1,2] yields [1,2,3] while the cached list keeps its order.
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
    /// Copies each column from the row table into a new object; returns null when the value is not
    /// a table.
    /// </summary>
    static Dailytask ReadOne (UniLuax.LuaDatabase.Query q, int id) {
      if (q.IsTable()) {
        return new Dailytask{
        m_id = id, m_group = q.RawGetInt("group"), m_reward_exp = q.RawGetInt("reward_exp"), m_reward_item1 = q.RawGetString("reward_item1"), m_reward_item2 = q.RawGetString("reward_item2"), m_reward_money = q.RawGetInt("reward_money"), m_show_item1 = q.RawGetInt("show_item1"), m_show_item2 = q.RawGetInt("show_item2"), m_show_item3 = q.RawGetInt("show_item3"), m_show_item4 = q.RawGetInt("show_item4")};
      }
      return null;
    }

    /// <summary>
    /// Id 0 returns null with no lookup. Otherwise it checks the cache first, and on a miss it
    /// pushes the row and caches what ReadOne builds.
    /// </summary>
    public static Dailytask Get (int id) {
      if (id == 0)
        return null;
      Dailytask obj = null;
      if (m_idCache.TryGetValue(id, out obj)) {
        return obj;
      }

      var self = UniLuax.LuaDatabase.sharedInstance;
      var idx = self.PushDatasetValue(DBName, id);
      var _L = self.GetLuaState();
      // A missing or non-table value is removed from the stack before returning null, so nothing
      // is left pushed.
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

    /// <summary>
    /// Built on first access and reused after that; it always holds the four show_item values in
    /// order 1 to 4, zeros included.
    /// </summary>
    public List<int> ShowItemList {
      get {
        if (m_show_itemList == null) {
          m_show_itemList = new List<int>();
          m_show_itemList.Add(m_show_item1);
          m_show_itemList.Add(m_show_item2);
          m_show_itemList.Add(m_show_item3);
          m_show_itemList.Add(m_show_item4);
        }

        return m_show_itemList;
      }
    }
  }
}
