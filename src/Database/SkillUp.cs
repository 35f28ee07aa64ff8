/*
 * Gives typed, cached read access to two datasets kept by the shared LuaDatabase: skillCDGroup and
 * skill_up. Each class loads its dataset in its static constructor. Get reads a single row by
 * pushing it onto the Lua stack and copying its fields, and stores the result in a per-class id
 * cache that Reload and ClearCache empty. SkillUp has a second path: GetById treats each key under
 * skill_up[id] as a level and builds one object per level, with cost arrays parsed from nested Lua
 * tables and cached separately per id.
 */
using System;
using System.Collections.Generic;
using UniLua;
using UniLuax;
using LuaInt = System.Int32;
using LuaFloat = System.Single;
using LuaString = System.String;
using System.Runtime.CompilerServices;

namespace Database
{
	public class SkillCDGroup
	{
		private const LuaString DBName = "skillCDGroup";

		private LuaInt m_id;

		private LuaInt m_time;

		public int id
		{
			get
			{
				return m_id;
			}
		}

		public int time
		{
			get
			{
				return m_time;
			}
		}

		public static LuaString DbName
		{
			get
			{
				return DBName;
			}
		}

		/// <summary>
		/// Integer keys of the dataset. GetKeys fills this lazily and ClearCache resets it to null.
		/// </summary>
		private static List<LuaInt> m_ids;

		/// <summary>
		/// Rows already read by Get or CacheAll, keyed by id. Only rows whose value was a Lua table
		/// are stored.
		/// </summary>
		private static Common.Collections.Generic.Lit.Dictionary<LuaInt, SkillCDGroup> m_idCache;

		public static Common.Collections.Generic.Lit.Dictionary<LuaInt, SkillCDGroup> idCacheData
		{
			get
			{
				return m_idCache;
			}
		}

		/// <summary>
		/// Runs before the first access to any static member, so calling Touch is enough to load
		/// the dataset. The type is recorded as auto-loaded only when Load returns true.
		/// </summary>
		static SkillCDGroup()
		{
			m_ids = null;
			m_idCache = new Common.Collections.Generic.Lit.Dictionary<LuaInt, SkillCDGroup>();
			if (LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(SkillCDGroup));
			}
		}

		/// <summary>
		/// Has no body. Calling it only forces the static constructor, and with it the dataset
		/// load, to run.
		/// </summary>
		public static void Touch()
		{
		}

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

		/// <summary>
		/// The cache is cleared after reloading so later Get calls read the new values rather than
		/// return objects built from the old data.
		/// </summary>
		public static bool Reload()
		{
			var result = LuaDatabase.sharedInstance.Reload(DBName);
			ClearCache();
			return result;
		}

		/// <summary>
		/// Pushes the dataset table and visits each integer key with its value at stack index -1.
		/// The stack top saved beforehand is restored in finally even if reading throws. Returns
		/// the number of rows cached, which leaves out values that are not tables.
		/// </summary>
		public static int CacheAll()
		{
			ClearCache();
			LuaDatabase db = LuaDatabase.sharedInstance;
			ILuaState L = db.GetLuaState();
			var top = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, (_L, id) =>
				{
					using (var q = db.CreateQuery(-1))
					{
						var data = ReadOne(q, id);
						if (data != null)
						{
							m_idCache.Add(id, data);
						}
					}
				});
			}
			finally
			{
				db.SetLuaTop(top);
			}
			return m_idCache.Count;
		}

		public static void ClearCache()
		{
			m_idCache.Clear();
			m_ids = null;
		}

		/// <summary>
		/// Evicts nothing and always returns 0.
		/// </summary>
		public static int Sweep(bool force = false)
		{
			return 0;
		}

		/// <summary>
		/// The key list is fetched once with the first call's arguments and then kept. With sort
		/// false the cached list itself is returned, so changing it changes what later calls see.
		/// With sort true, a copy is sorted by pred, or by integer order if pred is null.
		/// </summary>
		public static List<LuaInt> GetKeys(bool sort = false, Comparison<LuaInt> pred = null)
		{
			if (m_ids == null)
			{
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
			}
			var ret = m_ids;
			if (sort)
			{
				var cnt = m_ids.Count;
				ret = new List<LuaInt>(cnt);
				for (int i = 0; i < cnt; ++i)
				{
					ret.Add(m_ids[i]);
				}
				if (pred == null)
				{
					ret.Sort();
				}
				else
				{
					ret.Sort(pred);
				}
			}
			return ret;
		}

		private static SkillCDGroup ReadOne(LuaDatabase.Query q, LuaInt id)
		{
			if (q.IsTable())
			{
				return new SkillCDGroup()
				{
					m_id = id,
					m_time = q.RawGetInt("time"),
				};
			}
			return null;
		}

		/// <summary>
		/// Id 0 yields null without touching Lua. On a cache miss the row value is pushed; a
		/// non-table value is removed again and null is returned. Such misses are not cached, so
		/// each lookup of a missing id repeats the Lua read.
		/// </summary>
		public static SkillCDGroup Get(LuaInt id)
		{
			if (id == 0) return null;
			SkillCDGroup data = null;
			if (m_idCache.TryGetValue(id, out data)) return data;
			LuaDatabase db = LuaDatabase.sharedInstance;
			var idx = db.PushDatasetValue(DBName, id);
			var L = db.GetLuaState();
			if (!L.IsTable(idx))
			{
				L.Remove(idx);
				return null;
			}
			using (var q = db.CreateQuery(idx))
			{
				data = ReadOne(q, id);
				if (data != null)
				{
					m_idCache.Add(id, data);
					return data;
				}
			}
			return null;
		}

	}
}
namespace Database
{
	/// <summary>
	/// Serves skill_up in two shapes. Get returns id-only objects cached in m_idCache, while
	/// GetById returns one object per level with Level, NeedMoney and NeedItem filled.
	/// </summary>
	public class SkillUp
	{
		private const LuaString DBName = "skill_up";

		private LuaInt m_id;

		public int id
		{
			get
			{
				return m_id;
			}
		}

		public static LuaString DbName
		{
			get
			{
				return DBName;
			}
		}

		private static List<LuaInt> m_ids;

		private static Common.Collections.Generic.Lit.Dictionary<LuaInt, SkillUp> m_idCache;

		public static Common.Collections.Generic.Lit.Dictionary<LuaInt, SkillUp> idCacheData
		{
			get
			{
				return m_idCache;
			}
		}

		static SkillUp()
		{
			m_idCacheEx = new Dictionary<LuaInt, SkillUp[]>();
			m_ids = null;
			m_idCache = new Common.Collections.Generic.Lit.Dictionary<LuaInt, SkillUp>();
			if (LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(SkillUp));
			}
		}

		public static void Touch()
		{
		}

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

		/// <summary>
		/// Both caches are cleared here, so no per-level array cached by GetById survives a
		/// reload.
		/// </summary>
		public static bool Reload()
		{
			var result = LuaDatabase.sharedInstance.Reload(DBName);
			ClearCacheEx();
			return result;
		}

		/// <summary>
		/// Fills only m_idCache with id-only rows and leaves the per-level cache used by GetById as
		/// it was.
		/// </summary>
		public static int CacheAll()
		{
			ClearCache();
			LuaDatabase db = LuaDatabase.sharedInstance;
			ILuaState L = db.GetLuaState();
			var top = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, (_L, id) =>
				{
					using (var q = db.CreateQuery(-1))
					{
						var data = ReadOne(q, id);
						if (data != null)
						{
							m_idCache.Add(id, data);
						}
					}
				});
			}
			finally
			{
				db.SetLuaTop(top);
			}
			return m_idCache.Count;
		}

		/// <summary>
		/// Leaves m_idCacheEx untouched; ClearCacheEx drops the per-level arrays as well.
		/// </summary>
		public static void ClearCache()
		{
			m_idCache.Clear();
			m_ids = null;
		}

		public static int Sweep(bool force = false)
		{
			return 0;
		}

		public static List<LuaInt> GetKeys(bool sort = false, Comparison<LuaInt> pred = null)
		{
			if (m_ids == null)
			{
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
			}
			var ret = m_ids;
			if (sort)
			{
				var cnt = m_ids.Count;
				ret = new List<LuaInt>(cnt);
				for (int i = 0; i < cnt; ++i)
				{
					ret.Add(m_ids[i]);
				}
				if (pred == null)
				{
					ret.Sort();
				}
				else
				{
					ret.Sort(pred);
				}
			}
			return ret;
		}

		/// <summary>
		/// Sets only m_id, so objects from Get and CacheAll have Level 0 and null NeedMoney and
		/// NeedItem.
		/// </summary>
		private static SkillUp ReadOne(LuaDatabase.Query q, LuaInt id)
		{
			if (q.IsTable())
			{
				return new SkillUp()
				{
					m_id = id,
				};
			}
			return null;
		}

		public static SkillUp Get(LuaInt id)
		{
			if (id == 0) return null;
			SkillUp data = null;
			if (m_idCache.TryGetValue(id, out data)) return data;
			LuaDatabase db = LuaDatabase.sharedInstance;
			var idx = db.PushDatasetValue(DBName, id);
			var L = db.GetLuaState();
			if (!L.IsTable(idx))
			{
				L.Remove(idx);
				return null;
			}
			using (var q = db.CreateQuery(idx))
			{
				data = ReadOne(q, id);
				if (data != null)
				{
					m_idCache.Add(id, data);
					return data;
				}
			}
			return null;
		}


		private LuaInt m_level;

		private Materialcost[] m_needMoney;

		private Materialcost[] m_needItem;

		public int Level
		{
			get
			{
				return m_level;
			}
		}

		public Materialcost[] NeedMoney
		{
			get
			{
				return m_needMoney;
			}
		}

		public Materialcost[] NeedItem
		{
			get
			{
				return m_needItem;
			}
		}

		/// <summary>
		/// Per-id arrays of per-level rows built by GetById. Only ClearCacheEx empties it.
		/// </summary>
		private static Dictionary<LuaInt, SkillUp[]> m_idCacheEx;

		/// <summary>
		/// Lists the integer keys of skill_up[id] and reads each child table by a path string,
		/// using the key as the level. If skill_up[5] has keys 1, 2 and 3, the result has three
		/// elements with Level 1, 2 and 3, in key-list order. A key whose value is not a table
		/// leaves a null element. The array is cached whole and shared with every caller. A null
		/// key list returns null and is not cached.
		/// </summary>
		public static SkillUp[] GetById(LuaInt id)
		{
			if (id == 0) return null;
			SkillUp[] datas = null;
			if (m_idCacheEx.TryGetValue(id, out datas)) return datas;
			LuaDatabase db = LuaDatabase.sharedInstance;
			var keys = db.GetTableIKeys(string.Format("{0}[{1}]", DBName, id), false, null);
			if (keys != null)
			{
				datas = new SkillUp[keys.Count];
				for (int i = 0; i < keys.Count; i++)
				{
					using (var q = db.CreateQuery(string.Format("{0}[{1}][{2}]", DBName, id, keys[i])))
					{
						datas[i] = ReadOneEx(q, id, keys[i]);
					}
				}
				m_idCacheEx[id] = datas;
				return datas;
			}
			return null;
		}

		/// <summary>
		/// Scans the GetById array, skips null elements and returns the first whose Level matches.
		/// An unknown id or level gives null.
		/// </summary>
		public static SkillUp GetByIdAndLevel(LuaInt id, LuaInt level)
		{
			if (id == 0) return null;
			var ret = GetById(id);
			if (ret != null)
			{
				for (int i = 0; i < ret.Length; i++)
				{
					if (ret[i] != null && ret[i].Level == level)
					{
						return ret[i];
					}
				}
			}
			return null;
		}

		private static SkillUp ReadOneEx(LuaDatabase.Query q, LuaInt id, LuaInt level)
		{
			if (q.IsTable())
			{
				var self = new SkillUp();
				self.m_id = id;
				self.m_level = level;
				onLoadComplexField_NeedMoney(self, q);
				onLoadComplexField_NeedItem(self, q);
				return self;
			}
			return null;
		}

		/// <summary>
		/// Clears both caches.
		/// </summary>
		public static void ClearCacheEx()
		{
			ClearCache();
			m_idCacheEx.Clear();
		}

		/// <summary>
		/// Reads up_money as an array of pairs: the first value of each element becomes id and the
		/// second becomes needNum, so an element {1001, 50} gives id 1001 and needNum 50. If
		/// up_money is absent or not a table, m_needMoney stays null. Restoring the saved top in
		/// finally drops the pushed field.
		/// </summary>
		private static void onLoadComplexField_NeedMoney(SkillUp data, LuaDatabase.Query q)
		{
			var luaState = q.LuaState;
			var luatop = luaState.GetTop();
			try
			{
				q.GetField("up_money");
				if (luaState.IsTable(-1))
				{
					var obj = new Common.DataTable();
					UniLuax.Dataset.ReadLuaArray(luaState, obj);
					data.m_needMoney = new Materialcost[obj.GetArrayCount()];
					for (int i = 0; i < obj.GetArrayCount(); i++)
					{
						data.m_needMoney[i] = new Materialcost();
						var temp = obj.GetValue(i).ToTable();
						data.m_needMoney[i].id = temp.GetValue(0).ToInteger();
						data.m_needMoney[i].needNum = temp.GetValue(1).ToInteger();
					}
				}
			}
			finally
			{
				luaState.SetTop(luatop);
			}
		}

		/// <summary>
		/// Uses the same pair layout as onLoadComplexField_NeedMoney, read from up_item into
		/// m_needItem.
		/// </summary>
		private static void onLoadComplexField_NeedItem(SkillUp data, LuaDatabase.Query q)
		{
			var luaState = q.LuaState;
			var luatop = luaState.GetTop();
			try
			{
				q.GetField("up_item");
				if (luaState.IsTable(-1))
				{
					var obj = new Common.DataTable();
					UniLuax.Dataset.ReadLuaArray(luaState, obj);
					data.m_needItem = new Materialcost[obj.GetArrayCount()];
					for (int i = 0; i < obj.GetArrayCount(); i++)
					{
						data.m_needItem[i] = new Materialcost();
						var temp = obj.GetValue(i).ToTable();
						data.m_needItem[i].id = temp.GetValue(0).ToInteger();
						data.m_needItem[i].needNum = temp.GetValue(1).ToInteger();
					}
				}
			}
			finally
			{
				luaState.SetTop(luatop);
			}
		}

	}
}
