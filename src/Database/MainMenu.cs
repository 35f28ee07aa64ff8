/*
 * Reads the "mainMenu" dataset from the shared Lua database into MainMenu records of integer
 * columns plus a name and a panel type string. ReadOne builds the records, and they are kept in a
 * DataCacheLit, filled one at a time by Get or all at once by CacheAll. Unlike the plain
 * dictionary caches in the other dataset classes, Sweep here is handed on to the cache. Get by
 * name walks the key list and loads each record through Get by id until one has a matching
 * PanelType.
 */
using System;
using System.Collections.Generic;
using AttrType = System.Int32;
using Common;
using Common.Collections.Generic.Lit;
using UniLua;
using UniLuax;

namespace Database
{
	public class MainMenu
	{
		private const String DBName = "mainMenu";
		public enum TType
		{
			Main = 1,
			Top = 2,
			Social = 4,
			FlexibleNoHide = 20,
			FlexibleHide = 21,
			MainSonType = 30,
		}
		
		private Int32 m_id;
		private Int32 m_effect;
		private Int32 m_icon;
		/// <summary>
		/// Both strings start empty; ReadOne replaces them with what the row holds.
		/// </summary>
		private String m_Name = String.Empty;
		private String m_PanelType = String.Empty;
		private Int32 m_Parameters;
		private Int32 m_sort;
		private Int32 m_type;
		
		public int id { get { return m_id; } }
		public int effect { get { return m_effect; } }
		public int icon { get { return m_icon; } }
		public string Name { get { return m_Name; } }
		public string PanelType { get { return m_PanelType; } }
		public int Parameters { get { return m_Parameters; } }
		public int sort { get { return m_sort; } }
		public int type { get { return m_type; } }
		
		private static List<Int32> m_ids = null;
		private static DataCacheLit<Int32, MainMenu> m_idCache = new DataCacheLit<Int32, MainMenu>();
		
		public static string DbName { get { return DBName; } }
		
		public static DataCacheLit<Int32, MainMenu> idCacheData { get { return m_idCache; } }
		
		/// <summary>
		/// Calling it runs the static constructor if it has not run yet, which loads the dataset.
		/// </summary>
		public static void Touch(){}
		
		
		static MainMenu()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(MainMenu));
		}
		
		public static Boolean EnsureLoaded(){ return LuaDatabase.sharedInstance.Load(DBName); }

		public static Boolean Load(){ return LuaDatabase.sharedInstance.Load(DBName); }

		public static Boolean IsLoaded(){ return LuaDatabase.sharedInstance.IsLoaded(DBName); }

		public static Boolean Unload(){ return LuaDatabase.sharedInstance.Unload(DBName); }
		
		public static Boolean Reload()
		{
			var ret = LuaDatabase.sharedInstance.Reload(DBName);
			ClearCache();
			return ret;
		}
		
		public static Int32 CacheAll()
		{
			// Emptied first, so the returned count covers only this pass.
			ClearCache();
			var db = LuaDatabase.sharedInstance;
			var L = db.GetLuaState();
			// The stack top is restored in finally, so the dataset push is undone even if reading
			// throws.
			var oldTop = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, (_L, id) => {                       
					var id_ = id;
					using (var q = db.CreateQuery(-1))
					{
						var item = ReadOne(q, id_);
						if( item != null )
						{
							m_idCache.Add(id_, item);
						}
					}
				});
			}
			finally
			{
				db.SetLuaTop(oldTop);
			}
			return m_idCache.Count;
		}
		
		public static void ClearCache()
		{
			m_idCache.Clear();
			m_ids = null;
		}
		
		public static Int32 Sweep(bool force = false)
		{
			// Passes force to the cache's own Sweep and returns its result.
			return m_idCache.Sweep(force);
		}
		
		public static List<Int32> GetKeys(bool sort = false, Comparison<Int32> pred = null)
		{
			if (m_ids == null)
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort : sort, pred : pred);
			var ret = m_ids;
			if (sort)
			{
				int count = m_ids.Count;
				ret = new List<int>(count);
				for (int i = 0; i < count; ++i)
					ret.Add(m_ids[i]);
				if( pred == null ) ret.Sort();
				else ret.Sort(pred);
			}
			return ret;
		}
	
		private static MainMenu ReadOne(LuaDatabase.Query q, Int32 id)
		{
			// A non-table row yields null and is neither cached nor returned.
			if (!q.IsTable())
				return null;
			return new MainMenu() {
				m_id = id,
				m_effect = q.RawGetInt("effect"),
				m_icon = q.RawGetInt("icon"),
				m_Name = Dataset.DecodeFromUtf8(q.RawGetString("Name")),
				m_PanelType = q.RawGetString("PanelType"),
				m_Parameters = q.RawGetInt("Parameters"),
				m_sort = q.RawGetInt("sort"),
				m_type = q.RawGetInt("type"),
			};
		}
		
		public static MainMenu Get(Int32 id)
		{
			// Id 0 means no record and is never looked up.
			if (id == 0)
				return null;

			MainMenu ret = null;
			if (m_idCache.TryGetValue(id, out ret))
				return ret;

			var db = LuaDatabase.sharedInstance;
			var dstop = db.PushDatasetValue(DBName, id);
			var L = db.GetLuaState();
			if (!L.IsTable(dstop))
			{
				// The pushed non-table value is removed so the Lua stack stays balanced.
				L.Remove(dstop);
				return null;
			}
			using (var q = db.CreateQuery(dstop))
			{
				var item = ReadOne(q, id);
				if( item != null )
				{
					m_idCache.Add(id, item);
					return item;
				}
			}
			return null;
		}
		
		public static MainMenu Get(String name)
		{
			// Keys are tried in the order of the kept list, so if two rows share a PanelType the
			// earlier one wins. Each record tried goes through Get, so a search also fills the
			// cache up to the match, or with every row when nothing matches.
			var keys = GetKeys(false, null);
			for (Int32 i = 0; i < keys.Count; ++i)
			{
				var _data = Get(keys[i]);
				// Matches on PanelType, not Name, with an exact ordinal string comparison.
				if (_data != null && _data.PanelType == name) return _data;
			}
			return null;
		}
	}
}
