/*
 * Reads the "ladder_item" dataset from the shared Lua database into Ladder_item records. Each
 * record holds an id, a rank string and a list of ItemInfo entries. The static constructor loads
 * the dataset when the class is first used. Get builds single records on demand and CacheAll
 * builds all of them; both go through ReadOne and store results in the static id cache. ReadOne
 * sets the scalar fields itself and hands the nested "item" array to the Ladder_itemEx hook.
 * Reload and ClearCache drop the cache and the key list, so later lookups re-read the data.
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
	public class Ladder_item
	{
		private const String DBName = "ladder_item";
		
		private Int32 m_id;
		private String m_rank;
		/// <summary>
		/// Filled by Ladder_itemEx.LoadComplexField_Item; it is public so the hook in that other
		/// class can clear it and append to it.
		/// </summary>
		public List<ItemInfo> m_ladderItemInfo;
		
		/// <summary>
		/// One entry of the "item" array, read by position: index 0 is the item id, 1 the count and
		/// 2 the effect flag.
		/// </summary>
		public class ItemInfo
		{
			public Int32 m_itemID;
			public Int32 m_itemCount;
			public bool m_showEffect;
		}
		
		public int id { get { return m_id; } }
		public string rank { get { return m_rank; } }
		
		public Ladder_item()
		{
			// Starts empty because the load hook skips its work when this list is null.
			m_ladderItemInfo = new List<ItemInfo>();
			m_rank = string.Empty;
		}
		
		/// <summary>
		/// Built lazily by GetKeys and reset to null by ClearCache.
		/// </summary>
		private static List<Int32> m_ids = null;
		private static Common.Collections.Generic.Lit.Dictionary<Int32, Ladder_item> m_idCache = new Common.Collections.Generic.Lit.Dictionary<Int32, Ladder_item>();
		
		public static string DbName { get { return DBName; } }
		
		public static Common.Collections.Generic.Lit.Dictionary<Int32, Ladder_item> idCacheData { get { return m_idCache; } }
		
		/// <summary>
		/// Calling any static member runs the static constructor if it has not run yet, so calling
		/// this loads the dataset.
		/// </summary>
		public static void Touch(){}
		
		
		static Ladder_item()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(Ladder_item));
		}
		
		public static Boolean EnsureLoaded(){ return LuaDatabase.sharedInstance.Load(DBName); }

		public static Boolean Load(){ return LuaDatabase.sharedInstance.Load(DBName); }

		public static Boolean IsLoaded(){ return LuaDatabase.sharedInstance.IsLoaded(DBName); }

		public static Boolean Unload(){ return LuaDatabase.sharedInstance.Unload(DBName); }
		
		public static Boolean Reload()
		{
			var ret = LuaDatabase.sharedInstance.Reload(DBName);
			// The cache is cleared after the reload so that no record built from the old data
			// stays in it.
			ClearCache();
			return ret;
		}
		
		public static Int32 CacheAll()
		{
			ClearCache();
			var db = LuaDatabase.sharedInstance;
			var L = db.GetLuaState();
			// The stack top is saved so the finally block can drop the pushed dataset and anything
			// the loop left behind, even if reading throws.
			var oldTop = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, (_L, id) => {                       
					var id_ = id;
					// The query is made at index -1, the top of the Lua stack.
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
			return 0;
		}
		
		public static List<Int32> GetKeys(bool sort = false, Comparison<Int32> pred = null)
		{
			// The sort and pred of the first call are passed to the database and its result is
			// kept; later calls reuse that list whatever they pass. Without sort, the cached list
			// itself is returned, so a caller that changes it changes what later calls see.
			if (m_ids == null)
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort : sort, pred : pred);
			var ret = m_ids;
			// With sort, a copy is sorted, ascending by default or by pred, and the cached list
			// keeps its order.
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
	
		private static Ladder_item ReadOne(LuaDatabase.Query q, Int32 id)
		{
			if (!q.IsTable())
				return null;
			var data = new Ladder_item();
			data.m_id = id;
			data.m_rank = q.RawGetString("rank");
			
			// The nested "item" array is read by the hook in Ladder_itemEx rather than here.
			Ladder_itemEx.LoadComplexField onLoad = Ladder_itemEx.onLoadComplexField_item;
			if (onLoad != null)
				onLoad(data, q);
			return data;
		}
		
		public static Ladder_item Get(Int32 id)
		{
			// Id 0 means no record and is never looked up.
			if (id == 0)
				return null;

			Ladder_item ret = null;
			if (m_idCache.TryGetValue(id, out ret))
				return ret;

			var db = LuaDatabase.sharedInstance;
			var dstop = db.PushDatasetValue(DBName, id);
			var L = db.GetLuaState();
			// The value pushed for a missing or non-table row is removed before returning null, so
			// the Lua stack stays as it was.
			if (!L.IsTable(dstop))
			{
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

	public class Ladder_itemEx
	{
		private static LoadComplexField OnLoadComplexField_item = new LoadComplexField(LoadComplexField_Item);
		public static LoadComplexField onLoadComplexField_item { get { return OnLoadComplexField_item; } }
		public static void LoadComplexField_Item(Ladder_item data, LuaDatabase.Query q)
		{
			// When LoadArray gives null, the existing list is left untouched.
			DataTable LadderItem = Dataset.LoadArray("item", q);
			if (LadderItem != null)
			{
				if(data.m_ladderItemInfo!=null)
					data.m_ladderItemInfo.Clear();
				if (data.m_ladderItemInfo != null)
				{
					int arrayCount = LadderItem.GetArrayCount();
					for (int i = 0; i < arrayCount; i++)
					{
						Ladder_item.ItemInfo itemInfo = new Ladder_item.ItemInfo();
						DataTable arrItem = LadderItem.GetTable(i);
						if (arrItem != null)
						{
							TryGetIntFromDataTable(arrItem, 0, ref itemInfo.m_itemID);
							TryGetIntFromDataTable(arrItem, 1, ref itemInfo.m_itemCount);
							int showEffectValue = 0;
							TryGetIntFromDataTable(arrItem, 2, ref showEffectValue);
							// Only the value 1 sets the flag. For example, {1001, 5, 1} gives id
							// 1001, count 5 and true, while {1001, 5, 2} gives false.
							itemInfo.m_showEffect = (showEffectValue == 1);
						}
						// An entry whose table is null is still added, with id 0, count 0 and no
						// effect, so the list keeps one entry per array slot.
						data.m_ladderItemInfo.Add(itemInfo);
					}
				}
			}
		}
		
		private static bool TryGetIntFromDataTable(DataTable table, int index, ref int refData)
		{
			if (table != null)
			{
				// Returns false and leaves refData unchanged when the table or the value is
				// missing, so the caller keeps its default.
				DataTable.Value value = table.GetValue(index);
				if (value != null)
				{
					refData = value.ToInteger();
					return true;
				}
			}
			return false;
		}
		
		public delegate void LoadComplexField(Ladder_item data, LuaDatabase.Query q);
	}
}
