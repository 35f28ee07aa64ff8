/*
 * Maps the npc Lua dataset to Npc objects cached by id. ReadOne copies each row's columns into
 * private fields that sit behind getters. Get checks the cache first, then reads the row from the
 * Lua stack and caches it; CacheAll does the same for every row at once. The model and
 * GetResourcePath members derive a model name and a prefab path from mo_type.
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
/// Database for table npc
///
/// NPC,自动生成的类
/// 此类由工具自动生成，请不要直接修改
/// </summary>
public class Npc
{
	private const string DBName = "npc";

	/// <summary>
	/// Runs once, before the first use of any static member. Only a successful Load is recorded
	/// through DBLoadedItems, and the caches are created either way.
	/// </summary>
	static Npc()
	{
        m_ids = null;
		m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Npc>();
		if (LuaDatabase.sharedInstance.Load(DBName))
			DBLoadedItems.MarkAutoLoaded(DBName, typeof(Npc));
	}

	#region Fields
	private int m_id;
	private static List<int> m_ids;
	private static Common.Collections.Generic.Lit.Dictionary<int, Npc> m_idCache;
	
	private int m_button_para1;

	private int m_button_type;

    private string m_commonTalk = string.Empty;

	private int m_enter_map;

	private int m_mo_type;

	private int m_multiple;

    private string m_name = string.Empty;

	private int m_ncp_miniicon;

	private int m_ndirection;

	private int m_npc_head;

	private int m_npc_level;

	private int m_npc_minimap;

    private string m_npc_talk1 = string.Empty;

    private string m_npc_talk2 = string.Empty;

	private int m_npcface;

    private string m_param = string.Empty;

    private string m_refname = string.Empty;

    private string m_title = string.Empty;

	private int m_type;
	#endregion

	#region Public Properties
	public int id { get { return m_id; } }
	#endregion
	#region Ext Public Properties
	public static string DbName { get { return DBName; } }
	public static Common.Collections.Generic.Lit.Dictionary<int, Npc> idCacheData { get { return m_idCache; } }
	#endregion

	#region Static Methods
    /// <summary>
    /// The body is empty, but a call still makes the static constructor run first.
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
		return LuaDatabase.sharedInstance.Unload(DBName);
	}

	public static bool Reload()
	{
		bool success= LuaDatabase.sharedInstance.Reload(DBName);
		// Only the id cache and key list are cleared, so rows cached before the reload are read
		// again on the next Get.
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

	private static Npc ReadOne(LuaDatabase.Query q, int id)
	{
		// Returns null for values that are not tables, which makes Get and CacheAll skip that id
		// without caching it.
		if (!q.IsTable())
			return null;
		var newOne = new Npc();
		newOne.m_id = id;
		newOne.m_button_para1 = q.RawGetInt("button_para1");
		newOne.m_button_type = q.RawGetInt("button_type");
		// commonTalk, name, refname and title are UTF-8 decoded, while npc_talk1, npc_talk2 and
		// param are stored as read.
		newOne.m_commonTalk = Dataset.DecodeFromUtf8(q.RawGetString("commonTalk"));
		newOne.m_enter_map = q.RawGetInt("enter_map");
		newOne.m_mo_type = q.RawGetInt("mo_type");
		newOne.m_multiple = q.RawGetInt("multiple");
		newOne.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
		newOne.m_ncp_miniicon = q.RawGetInt("ncp_miniicon");
		newOne.m_ndirection = q.RawGetInt("ndirection");
		newOne.m_npc_head = q.RawGetInt("npc_head");
		newOne.m_npc_level = q.RawGetInt("npc_level");
		newOne.m_npc_minimap = q.RawGetInt("npc_minimap");
		newOne.m_npc_talk1 = q.RawGetString("npc_talk1");
		newOne.m_npc_talk2 = q.RawGetString("npc_talk2");
		newOne.m_npcface = q.RawGetInt("npcface");
		newOne.m_param = q.RawGetString("param");
		newOne.m_refname = Dataset.DecodeFromUtf8(q.RawGetString("refname"));
		newOne.m_title = Dataset.DecodeFromUtf8(q.RawGetString("title"));
		newOne.m_type   = q.RawGetInt("type");
		return newOne;
	}

	public static Npc Get(int id)
	{
		// Id 0 always yields null without touching the cache or the Lua data.
		if (id == 0)
			return null;

		Npc cached;
		if (m_idCache.TryGetValue(id, out cached))
			return cached;

		var db = LuaDatabase.sharedInstance;
		// The row value is pushed onto the Lua stack at the returned index, and the query below
		// reads it from there.
		var index = db.PushDatasetValue(DBName, id);
		var _L = db.GetLuaState();
		// A missing value, or one that is not a table, is removed again so the stack height is
		// unchanged when null is returned.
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
				// Only rows that read as tables are cached, so an id with no row is looked up in
				// Lua again on every call.
				m_idCache.Add(id, newOne);
				return newOne;
			}
		}
		return null;
	}
	#endregion
	#region Field Accessor

	public int button_para1 { get {return m_button_para1; } }

	public int button_type { get {return m_button_type; } }

	public string commonTalk { get { return m_commonTalk; } }

	public int enter_map { get {return m_enter_map; } }

	public int mo_type { get {return m_mo_type; } }

	public int multiple { get {return m_multiple; } }

	public string name { get { return m_name; } }

	public int ncp_miniicon { get {return m_ncp_miniicon; } }

	public int ndirection { get {return m_ndirection; } }

	public int npc_head { get {return m_npc_head; } }

	public int npc_level { get {return m_npc_level; } }

	public int npc_minimap { get {return m_npc_minimap; } }

	public string npc_talk1 { get { return m_npc_talk1; } }

	public string npc_talk2 { get { return m_npc_talk2; } }

	public int npcface { get {return m_npcface; } }

	public string param { get { return m_param; } }

	public string refname { get { return m_refname; } }

	public string title { get { return m_title; } }

	public int type { get {return m_type; } }
	#endregion
	
    #region Customer
    public string model
    {
        get
        {
            // Gives the decimal text of mo_type, for example "12" for mo_type 12.
            return mo_type.ToString();
        }
    }

    public string GetResourcePath()
    {
        // For mo_type 12 this yields "Prefab/role/npc/n_12".
        return "Prefab/role/npc/n_" + mo_type;
    }
    #endregion
}
}
