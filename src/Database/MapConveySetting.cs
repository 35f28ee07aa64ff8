/*
 * Reads the "mapConvey" dataset from the shared Lua database into MapConveySetting records with
 * four integer columns, keyed by id. The static constructor loads the dataset. Get fetches one
 * row, builds it through ReadOne and caches it, while CacheAll clears the cache and rebuilds it
 * from every row. GetKeys keeps the dataset's id list until ClearCache or Reload resets it.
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
	public class MapConveySetting
	{
		private const String DBName = "mapConvey";
		
		private Int32 m_id;
		private Int32 m_IsConvey;
		private Int32 m_MapId;
		private Int32 m_Opencondition;
		private Int32 m_Sparameter;
		
		public int id { get { return m_id; } }
		public int IsConvey { get { return m_IsConvey; } }
		public int MapId { get { return m_MapId; } }
		public int Opencondition { get { return m_Opencondition; } }
		public int Sparameter { get { return m_Sparameter; } }
		
		/// <summary>
		/// Null until GetKeys fills it; ClearCache sets it back to null.
		/// </summary>
		private static List<Int32> m_ids = null;
		private static Common.Collections.Generic.Lit.Dictionary<Int32, MapConveySetting> m_idCache = new Common.Collections.Generic.Lit.Dictionary<Int32, MapConveySetting>();
		
		public static string DbName { get { return DBName; } }
		
		public static Common.Collections.Generic.Lit.Dictionary<Int32, MapConveySetting> idCacheData { get { return m_idCache; } }
		
		/// <summary>
		/// Calling it runs the static constructor if it has not run yet, which loads the dataset.
		/// </summary>
		public static void Touch(){}
		
		
		static MapConveySetting()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(MapConveySetting));
		}
		
		public static Boolean EnsureLoaded(){ return LuaDatabase.sharedInstance.Load(DBName); }

		public static Boolean Load(){ return LuaDatabase.sharedInstance.Load(DBName); }

		public static Boolean IsLoaded(){ return LuaDatabase.sharedInstance.IsLoaded(DBName); }

		public static Boolean Unload(){ return LuaDatabase.sharedInstance.Unload(DBName); }
		
		public static Boolean Reload()
		{
			var ret = LuaDatabase.sharedInstance.Reload(DBName);
			// Clearing after the reload keeps records built from the old rows out of the cache.
			ClearCache();
			return ret;
		}
		
		public static Int32 CacheAll()
		{
			// Emptied first, so the returned count covers only this pass.
			ClearCache();
			var db = LuaDatabase.sharedInstance;
			var L = db.GetLuaState();
			// The saved top is restored in finally, dropping the pushed dataset even when a read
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
			// No eviction is done for this cache; the call always returns 0.
			return 0;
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
	
		private static MapConveySetting ReadOne(LuaDatabase.Query q, Int32 id)
		{
			// A non-table row gives null and is not cached.
			if (!q.IsTable())
				return null;
			return new MapConveySetting() {
				m_id = id,
				m_IsConvey = q.RawGetInt("IsConvey"),
				m_MapId = q.RawGetInt("MapId"),
				m_Opencondition = q.RawGetInt("Opencondition"),
				m_Sparameter = q.RawGetInt("Sparameter"),
			};
		}
		
		public static MapConveySetting Get(Int32 id)
		{
			// Id 0 means no record and is never looked up.
			if (id == 0)
				return null;

			MapConveySetting ret = null;
			if (m_idCache.TryGetValue(id, out ret))
				return ret;

			var db = LuaDatabase.sharedInstance;
			var dstop = db.PushDatasetValue(DBName, id);
			var L = db.GetLuaState();
			if (!L.IsTable(dstop))
			{
				// The pushed non-table value is removed so the Lua stack is left as Get found it.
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
	}
}
