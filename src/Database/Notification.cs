/*
 * Maps the Notification Lua dataset to Notification objects cached by id. Get reads one row on a
 * cache miss, and CacheAll replaces the cache with every row. GetKeys returns the dataset's
 * integer keys and keeps them until ClearCache runs. Reload clears both the row cache and the key
 * list after reloading the data.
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
/// Database for table Notification
/// 本地通知表,自动生成的类
/// 此类由工具自动生成，请不要直接修改
/// </summary>
public class Notification
{
	private const string DBName = "Notification";

	static Notification()
	{
        m_ids = null;
		m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Notification>();
		if (LuaDatabase.sharedInstance.Load(DBName))
			DBLoadedItems.MarkAutoLoaded(DBName, typeof(Notification));
	}

	#region Fields
	private int m_id;
	private static List<int> m_ids;
	private static Common.Collections.Generic.Lit.Dictionary<int, Notification> m_idCache;


    private string m_day_time = string.Empty;

    private string m_desc = string.Empty;

    private string m_param = string.Empty;

    private string m_title = string.Empty;

	private int m_type;


	public enum TType
	{
		None = 0,
		Year = 1,
		Month = 2,
		Day = 3,
		Hour = 4,
		Weekday = 6,
		End = 7,

	}


	#endregion

	#region Public Properties
	public int id { get { return m_id; } }
	#endregion
	#region Ext Public Properties
	public static string DbName { get { return DBName; } }
	/// <summary>
	/// Hands out the live cache, so entries added or removed through it are the ones Get sees.
	/// </summary>
	public static Common.Collections.Generic.Lit.Dictionary<int, Notification> idCacheData { get { return m_idCache; } }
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
		ClearCache();
		return success;
	}

	public static int CacheAll()
	{
		// Clearing first means that afterwards the cache holds only the rows read in this pass.
		ClearCache();
		var db = LuaDatabase.sharedInstance;
		var _L = LuaDatabase.sharedInstance.GetLuaState();
		// The saved top lets the finally block drop the pushed dataset and anything left on the
		// stack, even when a read throws.
		int oldtop = db.GetLuaTop();
		try
		{
			db.PushDataset(DBName);
			// Each entry is visited with its integer key as id and its value on top of the stack,
			// which is why the query uses index -1. Values that are not tables are skipped because
			// ReadOne returns null for them.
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
		// Unsorted calls hand back the cached list itself, so changing it changes later results.
		// Sorted calls sort a copy: cached keys [5, 2, 9] with sort true and no pred give a new
		// list [2, 5, 9].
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

	private static Notification ReadOne(LuaDatabase.Query q, int id)
	{
		if (!q.IsTable())
			return null;
		var newOne = new Notification();
		newOne.m_id = id;
		// day_time and param are stored as read, while desc and title pass through
		// Dataset.DecodeFromUtf8.
		newOne.m_day_time = q.RawGetString("day_time");
		newOne.m_desc = Dataset.DecodeFromUtf8(q.RawGetString("desc"));
		newOne.m_param = q.RawGetString("param");
		newOne.m_title = Dataset.DecodeFromUtf8(q.RawGetString("title"));
		newOne.m_type   = q.RawGetInt("type");
		return newOne;
	}

	public static Notification Get(int id)
	{
		if (id == 0)
			return null;

		Notification cached;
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

	public string day_time { get { return m_day_time; } }

	public string desc { get { return m_desc; } }

	public string param { get { return m_param; } }

	public string title { get { return m_title; } }

	public int type { get {return m_type; } }
	#endregion
}
}
