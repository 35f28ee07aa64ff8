/*
 * Gives cached, typed access to the talentExp dataset, whose rows carry integer Exp and Level
 * fields. The static constructor loads the dataset on the first use of the type. Get reads one row
 * on demand and CacheAll reads all rows; both store into the same id cache, which Reload and
 * ClearCache empty.
 */
using System.Collections.Generic;
using UniLua;
using UniLuax;
using LuaInt = System.Int32;
using LuaFloat = System.Single;
using LuaString = System.String;
using System.Runtime.CompilerServices;

namespace Database
{
	public class TalentExp
	{
		private const LuaString DBName = "talentExp";

		private LuaInt m_id;

		public int id
		{
			get
			{
				return m_id;
			}
		}

		private LuaInt m_Exp;

		private LuaInt m_Level;

		public int Exp
		{
			get
			{
				return m_Exp;
			}
		}

		public int Level
		{
			get
			{
				return m_Level;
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

		private static Common.Collections.Generic.Lit.Dictionary<LuaInt, TalentExp> m_idCache;

		public static Common.Collections.Generic.Lit.Dictionary<LuaInt, TalentExp> idCacheData
		{
			get
			{
				return m_idCache;
			}
		}

		/// <summary>
		/// Any static member access, including the empty Touch, triggers this load.
		/// </summary>
		static TalentExp()
		{
			m_ids = null;
			m_idCache = new Common.Collections.Generic.Lit.Dictionary<LuaInt, TalentExp>();
			if (LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(TalentExp));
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
		/// Clearing after the reload keeps Get from returning rows read from the previous data.
		/// </summary>
		public static bool Reload()
		{
			var result = LuaDatabase.sharedInstance.Reload(DBName);
			ClearCache();
			return result;
		}

		/// <summary>
		/// Restores the saved stack top in finally, so the Lua stack ends as it started even if
		/// reading a row throws.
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

		public static int Sweep(bool force = false)
		{
			return 0;
		}

		/// <summary>
		/// m_ids is filled once with the first call's arguments. Sort true returns a sorted copy;
		/// sort false returns the cached list itself.
		/// </summary>
		public static List<LuaInt> GetKeys(bool sort = false, System.Comparison<LuaInt> pred = null)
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

		private static TalentExp ReadOne(LuaDatabase.Query q, LuaInt id)
		{
			if (q.IsTable())
			{
				return new TalentExp()
				{
					m_id = id,
					m_Exp = q.RawGetInt("Exp"),
					m_Level = q.RawGetInt("Level"),
				};
			}
			return null;
		}

		/// <summary>
		/// Id 0 returns null at once. Rows that are missing or not tables are not cached, so each
		/// such lookup goes back to Lua.
		/// </summary>
		public static TalentExp Get(LuaInt id)
		{
			if (id == 0) return null;
			TalentExp data = null;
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
