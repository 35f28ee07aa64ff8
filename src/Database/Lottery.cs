/*
 * Reads the "Lottery" dataset from the shared Lua database into read-only Lottery records of ten
 * integer columns, keyed by id. The static constructor loads the dataset on first use. Get builds
 * and caches one record at a time, and CacheAll rebuilds the whole cache in one pass over the
 * dataset; both build records through ReadOne. GetKeys lists the dataset ids, and Reload or
 * ClearCache empty the cache and the key list so later calls re-read the data.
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
	public class Lottery
	{
		private const String DBName = "Lottery";
		
		private Int32 m_id;
		private Int32 m_Is_binded;
		private Int32 m_Is_show;
		private Int32 m_Item_id;
		private Int32 m_Item_numberMax;
		private Int32 m_Item_numberMix;
		private Int32 m_Item_weight1;
		private Int32 m_Item_weight2;
		private Int32 m_Need_broadcast;
		private Int32 m_Pool_times_perday;
		
		public int id { get { return m_id; } }
		public int Is_binded { get { return m_Is_binded; } }
		public int Is_show { get { return m_Is_show; } }
		public int Item_id { get { return m_Item_id; } }
		public int Item_numberMax { get { return m_Item_numberMax; } }
		public int Item_numberMix { get { return m_Item_numberMix; } }
		public int Item_weight1 { get { return m_Item_weight1; } }
		public int Item_weight2 { get { return m_Item_weight2; } }
		public int Need_broadcast { get { return m_Need_broadcast; } }
		public int Pool_times_perday { get { return m_Pool_times_perday; } }
		
		/// <summary>
		/// Null until GetKeys fills it; ClearCache sets it back to null.
		/// </summary>
		private static List<Int32> m_ids = null;
		private static Common.Collections.Generic.Lit.Dictionary<Int32, Lottery> m_idCache = new Common.Collections.Generic.Lit.Dictionary<Int32, Lottery>();
		
		public static string DbName { get { return DBName; } }
		
		public static Common.Collections.Generic.Lit.Dictionary<Int32, Lottery> idCacheData { get { return m_idCache; } }
		
		/// <summary>
		/// Calling it runs the static constructor if it has not run yet, which loads the dataset.
		/// </summary>
		public static void Touch(){}
		
		
		static Lottery()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(Lottery));
		}
		
		/// <summary>
		/// Makes the same call as Load.
		/// </summary>
		public static Boolean EnsureLoaded(){ return LuaDatabase.sharedInstance.Load(DBName); }

		public static Boolean Load(){ return LuaDatabase.sharedInstance.Load(DBName); }

		public static Boolean IsLoaded(){ return LuaDatabase.sharedInstance.IsLoaded(DBName); }

		public static Boolean Unload(){ return LuaDatabase.sharedInstance.Unload(DBName); }
		
		public static Boolean Reload()
		{
			var ret = LuaDatabase.sharedInstance.Reload(DBName);
			// Clearing after the reload keeps records built from the old rows out of later Get
			// calls.
			ClearCache();
			return ret;
		}
		
		public static Int32 CacheAll()
		{
			// The cache is emptied first, so the count returned covers only this pass.
			ClearCache();
			var db = LuaDatabase.sharedInstance;
			var L = db.GetLuaState();
			// The saved top is restored in finally, which drops the pushed dataset even when a
			// read throws.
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
			// This class keeps no eviction; the call always returns 0.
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
	
		private static Lottery ReadOne(LuaDatabase.Query q, Int32 id)
		{
			// A row that is not a table gives null, which both Get and CacheAll skip without
			// caching.
			if (!q.IsTable())
				return null;
			// Columns are read by their exact key names, including Item_numberMix, so each name
			// must match the data as written.
			return new Lottery() {
				m_id = id,
				m_Is_binded = q.RawGetInt("Is_binded"),
				m_Is_show = q.RawGetInt("Is_show"),
				m_Item_id = q.RawGetInt("Item_id"),
				m_Item_numberMax = q.RawGetInt("Item_numberMax"),
				m_Item_numberMix = q.RawGetInt("Item_numberMix"),
				m_Item_weight1 = q.RawGetInt("Item_weight1"),
				m_Item_weight2 = q.RawGetInt("Item_weight2"),
				m_Need_broadcast = q.RawGetInt("Need_broadcast"),
				m_Pool_times_perday = q.RawGetInt("Pool_times_perday"),
			};
		}
		
		public static Lottery Get(Int32 id)
		{
			// Id 0 means no record and is never looked up.
			if (id == 0)
				return null;

			Lottery ret = null;
			if (m_idCache.TryGetValue(id, out ret))
				return ret;

			var db = LuaDatabase.sharedInstance;
			var dstop = db.PushDatasetValue(DBName, id);
			var L = db.GetLuaState();
			if (!L.IsTable(dstop))
			{
				// The pushed non-table value is removed so the stack is left as Get found it.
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
