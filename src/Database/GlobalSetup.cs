/*
 * Reads the string-keyed "globalsetup" Lua dataset into GlobalSetup objects, each with an integer
 * id and a setpara table of parameters. The static constructor loads the dataset, and Get or
 * CacheAll build objects through ReadOne into a shared static cache that Reload and ClearCache
 * empty. ReadOne fills setpara by calling the delegate exposed by GlobalSetupEx, which points at
 * LoadComplexField_setpara. Three static float properties take the first setpara value of fixed
 * entries on first access and keep it.
 */
using System;
using System.Collections.Generic;
using Common.Collections.Generic.Lit;
using UniLuax;
using UniLua;

namespace Database
{
	public class GlobalSetup
	{
		const string DBName = "globalsetup";

		#region Private Fields

		int m_id;
		static List<string> m_ids = null;
		/// <summary>
		/// Keyed by the dataset's string key, not by the integer id field each object holds.
		/// </summary>
		static Common.Collections.Generic.Lit.Dictionary<string, GlobalSetup> m_idCache = new Common.Collections.Generic.Lit.Dictionary<string, GlobalSetup>();

		#endregion

		#region Static Methods

		static GlobalSetup()
		{
			if (LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(GlobalSetup));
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
			ClearCache();
			return ret;
		}

		public static int CacheAll()
		{
			ClearCache();

			LuaDatabase db = LuaDatabase.sharedInstance;
			var L = db.GetLuaState();
			var top = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				// Keys are strings here, so the string iteration is used; each entry's value sits
				// at the stack top when the callback runs, which is why the query uses index -1.
				LuaDatabase.LuaTable_sForEach(L, (_L, id) =>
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

		public static List<string> GetKeys(bool sort = false, Comparison<string> pred = null)
		{
			if (m_ids == null)
			{
				// Unlike the integer-keyed lookup, an extra true argument is passed along with
				// sort and pred.
				m_ids = LuaDatabase.sharedInstance.GetDatasetSKeys(DBName, sort, pred, true);
			}
			List<string> ids = m_ids;
			if (sort)
			{
				// Sorting works on a copy so the stored key list keeps its order; without sort the
				// stored list itself is returned.
				int count = m_ids.Count;
				ids = new List<string>(count);
				for (int i = 0; i < count; ++i)
					ids.Add(m_ids[i]);

				if (pred == null)
					ids.Sort();
				else
					ids.Sort(pred);
			}
			return ids;
		}

		#endregion

		#region Private Methods

		static GlobalSetup ReadOne(LuaDatabase.Query q, string id)
		{
			if (q.IsTable())
			{
				var item = new GlobalSetup();
				// The id comes from the entry's own "id" field, not from the string key used to
				// find it.
				item.m_id = q.RawGetInt("id");

				// If the hook is null, setpara stays null.
				if (GlobalSetupEx.onLoadComplexField_setpara != null)
					GlobalSetupEx.onLoadComplexField_setpara(item, q);


				return item;
			}

			return null;
		}

		public static GlobalSetup Get(string id)
		{
			GlobalSetup item = null;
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

		public static Common.Collections.Generic.Lit.Dictionary<string, GlobalSetup> idCacheData
		{
			get { return m_idCache; }
		}

		private Common.DataTable m_setpara;

		/// <summary>
		/// Pushes the "setpara" field; only a table value produces a DataTable, so any other value
		/// leaves setpara null. Restoring the saved top in finally pops the field whether or not
		/// reading succeeds.
		/// </summary>
		internal static void LoadComplexField_setpara(GlobalSetup data, LuaDatabase.Query q)
		{
			ILuaState L = q.LuaState;
			int top = L.GetTop();
			try
			{
				q.GetField("setpara");
				if (L.IsTable(-1))
				{
					data.m_setpara = new Common.DataTable();
					Dataset.ReadLuaArray(L, data.m_setpara);
				}
			}
			finally
			{
				L.SetTop(top);
			}
		}

		public Common.DataTable setpara
		{
			get { return m_setpara; }
		}

		#endregion

		#region 手动实现 Field

		/// <summary>
		/// float.MaxValue marks a value not yet read. While the entry is missing the marker stays,
		/// so the lookup repeats on every access; once read, the value is kept, since Reload and
		/// ClearCache do not reset these fields.
		/// </summary>
		static float m_fMaxLoadDis = float.MaxValue;
		static float m_fMaxPlayDis = float.MaxValue;
		static float m_fPlayNPCSoundCD = float.MaxValue;

		public static float maxLoadDis
		{
			get
			{
				if (m_fMaxLoadDis == float.MaxValue)
				{
					// The value is element 0 of the entry's setpara table; a setpara of {30, 50}
					// gives 30.
					GlobalSetup data     = GlobalSetup.Get("npc_soundrange_load");
					if(null != data)
						m_fMaxLoadDis    = data.setpara.Get<float>(0);
				}

				return m_fMaxLoadDis;
			}
		}

		public static float maxPlayDis
		{
			get
			{
				if (m_fMaxPlayDis == float.MaxValue)
				{
					// Same pattern as maxLoadDis, using the "npc_soundrange_play" entry.
					GlobalSetup data = GlobalSetup.Get("npc_soundrange_play");
					if(null != data)
						m_fMaxPlayDis = data.setpara.Get<float>(0);
				}

				return m_fMaxPlayDis;
			}
		}

		public static float playNPCSoundCD
		{
			get
			{
				if (m_fPlayNPCSoundCD == float.MaxValue)
				{
					// Same pattern, using the "npc_soundplay_time" entry.
					GlobalSetup data = GlobalSetup.Get("npc_soundplay_time");
					if(null != data)
						m_fPlayNPCSoundCD = data.setpara.Get<float>(0);
				}
				return m_fPlayNPCSoundCD;
			}
		}

		#endregion
	}

	public class GlobalSetupEx
	{
		public delegate void LoadComplexField(GlobalSetup data, LuaDatabase.Query q);
		/// <summary>
		/// Points the hook at GlobalSetup's own internal loader; the property below exposes it
		/// read-only to ReadOne.
		/// </summary>
		static LoadComplexField OnLoadComplexField_setpara = new LoadComplexField(GlobalSetup.LoadComplexField_setpara);
		public static LoadComplexField onLoadComplexField_setpara
		{
			get { return OnLoadComplexField_setpara; }
		}
	}

}
