/*
 * Maps the object Lua dataset to Object instances cached by id. Load, Unload, IsLoaded and Reload
 * forward to the shared LuaDatabase under the name "object". Get and CacheAll turn rows into
 * instances through ReadOne, and the getters expose the copied fields.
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
/// Database for table object
///
/// 物件,自动生成的类
/// 此类由工具自动生成，请不要直接修改
/// </summary>
public class Object
{
	private const string DBName = "object";

	/// <summary>
	/// Any first use of a static member runs this, which loads the dataset. If Load returns false,
	/// nothing is recorded, but the cache still exists.
	/// </summary>
	static Object()
	{
        m_ids = null;
		m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Object>();
		if (LuaDatabase.sharedInstance.Load(DBName))
			DBLoadedItems.MarkAutoLoaded(DBName, typeof(Object));
	}

	#region Fields
	private int m_id;
	private static List<int> m_ids;
	/// <summary>
	/// Shared by Get and CacheAll and exposed live through idCacheData; ClearCache empties it.
	/// </summary>
	private static Common.Collections.Generic.Lit.Dictionary<int, Object> m_idCache;
	

    private string m_animation = string.Empty;

    private string m_animation2 = string.Empty;

	private int m_collect_sfx;

    private string m_collect_string = string.Empty;

	private int m_collect_time;

	private int m_dropid;

	private int m_freshCD;

	private int m_gather_Times;

	private int m_hold_time;

	private int m_icon;

    private string m_name = string.Empty;

	private int m_param1;

	private int m_refresh_time;

	private int m_type;
	#endregion

	#region Public Properties
	public int id { get { return m_id; } }
	#endregion
	#region Ext Public Properties
	public static string DbName { get { return DBName; } }
	public static Common.Collections.Generic.Lit.Dictionary<int, Object> idCacheData { get { return m_idCache; } }
	#endregion

	#region Static Methods
    /// <summary>
    /// Calling this empty method forces the static constructor, and so the dataset load, to run.
    /// </summary>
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
		// Unload leaves m_idCache as it is, so Get keeps returning objects that were cached
		// earlier.
		return LuaDatabase.sharedInstance.Unload(DBName);
	}

	public static bool Reload()
	{
		bool success= LuaDatabase.sharedInstance.Reload(DBName);
		// Cached instances are dropped after reloading, so the next Get builds them from the new
		// data. The reload result is returned whatever it was.
		ClearCache();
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
		// This is the size of the cache after the pass, that is, the number of table entries
		// found.
		return m_idCache.Count;
	}
	public static void ClearCache()
	{
		m_idCache.Clear();
		m_ids = null;
	}
	/// <summary>
	/// Does no work and always reports 0.
	/// </summary>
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

	private static Object ReadOne(LuaDatabase.Query q, int id)
	{
		if (!q.IsTable())
			return null;
		var newOne = new Object();
		newOne.m_id = id;
		// animation and animation2 are stored as read, collect_string and name are UTF-8 decoded,
		// and every int column is read through RawGetInt.
		newOne.m_animation = q.RawGetString("animation");
		newOne.m_animation2 = q.RawGetString("animation2");
		newOne.m_collect_sfx = q.RawGetInt("collect_sfx");
		newOne.m_collect_string = Dataset.DecodeFromUtf8(q.RawGetString("collect_string"));
		newOne.m_collect_time = q.RawGetInt("collect_time");
		newOne.m_dropid = q.RawGetInt("dropid");
		newOne.m_freshCD = q.RawGetInt("freshCD");
		newOne.m_gather_Times = q.RawGetInt("gather_Times");
		newOne.m_hold_time = q.RawGetInt("hold_time");
		newOne.m_icon = q.RawGetInt("icon");
		newOne.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
		newOne.m_param1 = q.RawGetInt("param1");
		newOne.m_refresh_time = q.RawGetInt("refresh_time");
		newOne.m_type   = q.RawGetInt("type");
		return newOne;
	}

	public static Object Get(int id)
	{
		// Id 0 always returns null, so no row keyed 0 can be fetched through Get, even if CacheAll
		// stored one.
		if (id == 0)
			return null;

		Object cached;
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

		// The query wraps the value at the pushed index and is disposed when the block ends,
		// whether or not a row is cached.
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

	public string animation { get { return m_animation; } }

	public string animation2 { get { return m_animation2; } }

	public int collect_sfx { get {return m_collect_sfx; } }

	public string collect_string { get { return m_collect_string; } }

	public int collect_time { get {return m_collect_time; } }

	public int dropid { get {return m_dropid; } }

	public int freshCD { get {return m_freshCD; } }

	public int gather_Times { get {return m_gather_Times; } }

	public int hold_time { get {return m_hold_time; } }

	public int icon { get {return m_icon; } }

	public string name { get { return m_name; } }

	public int param1 { get {return m_param1; } }

	public int refresh_time { get {return m_refresh_time; } }

	public int type { get {return m_type; } }
	#endregion
}
}
