/*
 * Maps the mysterious_shop Lua dataset to Mysterious_shop objects held in two static caches. Get
 * fills the id cache one row at a time, and CacheAll fills it in a single pass. GetByLevel reads
 * the nested table under a level key into an array that is cached per level, and GetByLevelAndId
 * searches that array. Reload and ClearCacheEx empty both caches, so later lookups read the Lua
 * data again.
 */
using System.Collections.Generic;
using Comparison = System.Comparison<int>;
using Action = System.Action;
using Common.Collections.Generic.Lit;
using UniLuax;
using UniLua;

namespace Database
{

/// <summary>
/// Database for table mysterious_shop
///
/// 神秘商人数据,自动生成的类
/// 此类由工具自动生成，请不要直接修改
/// </summary>
public class Mysterious_shop
{
	private const string DBName = "mysterious_shop";

	/// <summary>
	/// Runs once, before any static member is first used. If Load fails, the caches are still
	/// created and usable, and only a successful load is recorded with DBLoadedItems.
	/// </summary>
	static Mysterious_shop()
	{
        m_idCacheEx = new System.Collections.Generic.Dictionary<int, Mysterious_shop[]>();
        m_ids = null;
		m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Mysterious_shop>();
		if (LuaDatabase.sharedInstance.Load(DBName))
			DBLoadedItems.MarkAutoLoaded(DBName, typeof(Mysterious_shop));
	}

	#region Fields
	private int m_id;
	private static List<int> m_ids;
	private static Common.Collections.Generic.Lit.Dictionary<int, Mysterious_shop> m_idCache;


    public string m_txt = string.Empty;

	private int m_level;

	private int m_itemId;

	private int m_type;



	/// <summary>
	/// Maps a level key to the array GetByLevel built for it; it holds only levels whose table keys
	/// were found.
	/// </summary>
	private static System.Collections.Generic.Dictionary<int, Mysterious_shop[]> m_idCacheEx;

	#endregion

	#region Public Properties
	public int id { get { return m_id; } }
	#endregion
	#region Ext Public Properties
	public static string DbName { get { return DBName; } }
	public static Common.Collections.Generic.Lit.Dictionary<int, Mysterious_shop> idCacheData { get { return m_idCache; } }
	#endregion

	#region Static Methods
    public static void Touch() { }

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

	public static bool Reload()
	{
		bool success= LuaDatabase.sharedInstance.Reload(DBName);
		// Clears the level cache as well as the id cache, so no object read before the reload is
		// returned afterwards.
		ClearCacheEx();
		return success;
	}

	public static int CacheAll()
	{
		ClearCache();
		var db = LuaDatabase.sharedInstance;
		var _L = LuaDatabase.sharedInstance.GetLuaState();
		int oldtop = db.GetLuaTop();
		try
		{
			db.PushDataset(DBName);
			LuaDatabase.LuaTable_iForEach(_L, (st,id) => {
				using (var q = db.CreateQuery(-1))
				{
					// Objects built through ReadOne carry only the id; level, itemId, type and txt
					// are set only by ReadOneEx.
					var newOne = ReadOne(q, id);
					if (newOne != null)
						m_idCache.Add(id, newOne);
				}
			});
		}
		finally
		{
			db.SetLuaTop(oldtop);
		}
		return m_idCache.Count;
	}
	public static void ClearCache()
	{
		m_idCache.Clear();
		m_ids = null;
	}
	public static int Sweep(bool force = false)
	{
		return 0;
	}

	public static List<int> GetKeys(bool sort = false, Comparison pred = null)
	{
		if (m_ids == null) 
			m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
		List<int> keys = m_ids;
		if (sort)
		{
			keys = new List<int>(m_ids.Count);
			keys.AddRange(m_ids);
			if (pred == null)
				keys.Sort();
			else
				keys.Sort(pred);
		}
		return keys;
	}

	private static Mysterious_shop ReadOne(LuaDatabase.Query q, int id)
	{
		if (!q.IsTable())
			return null;
		var newOne = new Mysterious_shop();
		newOne.m_id = id;
		return newOne;
	}

	public static Mysterious_shop Get(int id)
	{
		if (id == 0)
			return null;

		Mysterious_shop cached;
		if (m_idCache.TryGetValue(id, out cached))
			return cached;

		var db = LuaDatabase.sharedInstance;
		var index = db.PushDatasetValue(DBName, id);
		var _L = db.GetLuaState();
		if (!_L.IsTable(index))
		{
			_L.Remove(index);
			return null;
		}

		using (var q = db.CreateQuery(index))
		{
			var newOne = ReadOne(q, id);
			if (newOne != null)
			{
				m_idCache.Add(id, newOne);
				return newOne;
			}
		}
		return null;
	}
	#endregion
	#region Field Accessor

	public int level { get {return m_level; } }

	public int type { get {return m_type; } }

	public int itemId { get {return m_itemId; } }

	public string txt { get { return m_txt; } }
	#endregion
	#region Ext Static Methods

	public static Mysterious_shop[] GetByLevel(int id)
	{
		if (id == 0)
			return null;

		Mysterious_shop[] datas;
		if (m_idCacheEx.TryGetValue(id, out datas))
			return datas;

		var db = LuaDatabase.sharedInstance;
		// For level 3 this builds the path "mysterious_shop[3]". If its keys are [101, 205], the
		// items are then read from "mysterious_shop[3][101]" and "mysterious_shop[3][205]".
		var keys = db.GetTableIKeys(string.Format("{0}[{1}]", DBName, id), false, null);
		if (keys != null)
		{
			datas = new Mysterious_shop[keys.Count];
			for (int i=0;i<keys.Count;++i)
			{
				using (var q = db.CreateQuery(string.Format("{0}[{1}][{2}]", DBName, id, keys[i]))) 
				{
					// An item that is not a table leaves a null slot in the array rather than
					// shortening it.
					datas[i] = ReadOneEx(q, id, keys[i]);
				}
			}
			m_idCacheEx[id] = datas;
		}
		// When no keys are found, datas is still null from the failed TryGetValue and nothing is
		// cached, so the next call reads the Lua data again.
		return datas;
	}
	
	public static Mysterious_shop GetByLevelAndId(int level, int id)
	{
		// The id here is matched against itemId inside the level's array, and the first non-null
		// entry that matches is returned.
		if (id == 0)
			return null;

		var list = GetByLevel(level);

		if (list != null)
		{
			for(int i=0; i<list.Length; ++i)
			{
				if (list[i] != null && list[i].itemId == id)
					return list[i];
			}
		}
		return null;
	}

	private static Mysterious_shop ReadOneEx(LuaDatabase.Query q, int id, int itemId)
	{
		if (!q.IsTable())
			return null;
		var newOne = new Mysterious_shop();
		newOne.m_id = id;
		newOne.m_itemId = itemId;
		// The level key becomes both id and level, and the nested key becomes itemId. Discount is
		// UTF-8 decoded into txt, and mark becomes type.
		newOne.m_level = id;
		newOne.m_txt    = Dataset.DecodeFromUtf8(q.RawGetString("Discount"));
		newOne.m_type   = q.GetInt("mark");
		return newOne;
	}

	public static void ClearCacheEx()
	{
		ClearCache();
		m_idCacheEx.Clear();
	}
	#endregion
}
}
