/*
 * Maps each integer-keyed entry of the "gembox_info" Lua dataset to a read-only GemboxInfo holding
 * gem_black, gem_show and gem_type. The static constructor loads the dataset, then Get or CacheAll
 * read entries through a LuaDatabase query into ReadOne and keep the results in a shared static
 * cache. Reload and ClearCache empty that cache and the stored key list, so later reads go back to
 * the dataset.
 */
using System;
using System.Collections.Generic;
using Common.Collections.Generic.Lit;
using UniLuax;
using UniLua;

namespace Database
{
	public class GemboxInfo
	{
		const string DBName = "gembox_info";

		#region Private Fields

		int m_id;
		string m_gem_black = string.Empty;
		int m_gem_show;
		static List<int> m_ids = null;
		/// <summary>
		/// Shared by Get and CacheAll, so repeated lookups of one id return the same instance.
		/// </summary>
		static Common.Collections.Generic.Lit.Dictionary<int, GemboxInfo> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, GemboxInfo>();

		#endregion

		#region Static Methods

		/// <summary>
		/// Runs once, on first use of the type, which is why calling Touch is enough to load the
		/// dataset; MarkAutoLoaded is called only when Load succeeds.
		/// </summary>
		static GemboxInfo()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(GemboxInfo));
		}

		public static void Touch()
		{
			// Just for static constructor.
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

		public static bool Reload()
		{
			bool ret = LuaDatabase.sharedInstance.Reload(DBName);
			// Without this, objects built from the old data would keep being returned.
			ClearCache();
			return ret;
		}

		public static int CacheAll()
		{
			ClearCache();

			LuaDatabase db = LuaDatabase.sharedInstance;
			var L = db.GetLuaState();
			// The saved top lets the finally block drop the pushed dataset and anything left on
			// the stack, even if ReadOne throws.
			var top = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				LuaDatabase.LuaTable_iForEach(L, (_L, id) =>
				{
					using (var q = db.CreateQuery(-1))
					{
						var item = ReadOne(q, id);
						if (item != null)
							m_idCache.Add(id, item);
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

		public static int Sweep(bool force = false)
		{
			return 0;
		}

		#endregion

		#region Public Properties

		public int id
		{
			get { return m_id; }
		}

		public static string DbName
		{
			get { return DBName; }
		}

		public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
		{
			// Keys are fetched once and kept until ClearCache, whatever sort arguments later calls
			// pass.
			if (m_ids == null)
			{
				m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
			}
			List<int> ids = m_ids;
			// Sorting works on a copy, so the stored list keeps its order: stored keys 3,1,2 with
			// sort true give a new list 1,2,3. Without sort the stored list itself is returned, so
			// changing it changes later results.
			if (sort)
			{
				int count = m_ids.Count;
				ids = new List<int>(count);
				for (int i = 0; i < count; ++i)
					ids.Add(m_ids[i]);

				if (pred == null)
					ids.Sort();
				else
					ids.Sort(pred);
			}
			return ids;
		}

		public string gem_black
		{
			get { return m_gem_black; }
		}

		public int gem_show
		{
			get { return m_gem_show; }
		}

		#endregion

		#region Private Methods

		static GemboxInfo ReadOne(LuaDatabase.Query q, int id)
		{
			if (q.IsTable())
			{
				var item = new GemboxInfo()
				{
					m_id = id,
					m_gem_black = q.RawGetString("gem_black"),
					m_gem_show = q.RawGetInt("gem_show"),
					m_gem_type = q.RawGetInt("gem_type")
				};

				return item;
			}

			return null;
		}

		public static GemboxInfo Get(int id)
		{
			// Id 0 counts as no entry and never reaches the cache or the dataset.
			if (id == 0)
			    return null;

			GemboxInfo item = null;
			if (m_idCache.TryGetValue(id, out item))
				return item;

			var db = LuaDatabase.sharedInstance;
			var index = db.PushDatasetValue(DBName, id);
			var L = db.GetLuaState();
			// A missing or non-table value is popped so the Lua stack is left as it was.
			if (!L.IsTable(index))
			{
				L.Remove(index);
				return null;
			}
			using (var q = db.CreateQuery(index))
			{
				item = ReadOne(q, id);
				if (item != null)
				{
					m_idCache.Add(id, item);
					return item;
				}
			}
			return null;
		}

		public static Common.Collections.Generic.Lit.Dictionary<int, GemboxInfo> idCacheData
		{
			get { return m_idCache; }
		}

		public int gem_type
		{
			get { return m_gem_type; }
		}

		int m_gem_type;

		#endregion
	}
}
