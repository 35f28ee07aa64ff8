/*
 * Exposes the Lua-backed "dungeonschallenge" dataset as read-only CopyReward records. Each record
 * holds a name, rate values, experience and gold amounts, a gift id, eight reward ids and five
 * time values. Get checks a DataCacheLit first; otherwise it reads the row from the Lua stack
 * through ReadOne and adds it to the cache. CacheAll fills the cache from every row, and Sweep
 * hands trimming of the cache to DataCacheLit. TProperty, Materialcost and Reward are plain
 * public-field holders declared alongside.
 */
using System.Collections.Generic;
using Common;


namespace Database
{
	public class TProperty
	{
		public int id;
		public float value;
		public bool calcType;
	}

	public class Materialcost
	{
		public int id;
		public int needNum;
	}

	public class Reward
	{
		public int id;
		public int param;
		public int carrer;
		public bool effect;
	}

	
	public class CopyReward
	{
		const string DBName = "dungeonschallenge";

		public CopyReward() {}

		/// <summary>
		/// Runs before any static member is used, so the empty Touch is enough to load the dataset;
		/// the type is marked auto-loaded only when Load succeeds.
		/// </summary>
		static CopyReward()
		{
			if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(CopyReward));
			}
		}

		int m_id;
		/// <summary>
		/// a_rate is read as an int, while b_rate, c_rate, d_rate and s_rate are read as floats,
		/// matching the RawGetInt and RawGetFloat calls in ReadOne.
		/// </summary>
		int m_a_rate;
		float m_b_rate;
		float m_c_rate;
		float m_d_rate;
		int m_exp_reward;
		int m_giftid;
		int m_gold_reward;
		string m_name = string.Empty;
		int m_reward_E1;
		int m_reward_E2;
		int m_reward_E3;
		int m_reward_E4;
		int m_reward_R1;
		int m_reward_R2;
		int m_reward_R3;
		int m_reward_R4;
		float m_s_rate;
		int m_time_1;
		int m_time_2;
		int m_time_3;
		int m_time_4;
		int m_time_5;

		public int id { get { return m_id; } }
		public int a_rate { get { return m_a_rate; } }
		public float b_rate { get { return m_b_rate; } }
		public float c_rate { get { return m_c_rate; } }
		public float d_rate { get { return m_d_rate; } }
		public int exp_reward { get { return m_exp_reward; } }
		public int giftid { get { return m_giftid; } }
		public int gold_reward { get { return m_gold_reward; } }
		public string name { get { return m_name; } }
		public int reward_E1 { get { return m_reward_E1; } }
		public int reward_E2 { get { return m_reward_E2; } }
		public int reward_E3 { get { return m_reward_E3; } }
		public int reward_E4 { get { return m_reward_E4; } }
		public int reward_R1 { get { return m_reward_R1; } }
		public int reward_R2 { get { return m_reward_R2; } }
		public int reward_R3 { get { return m_reward_R3; } }
		public int reward_R4 { get { return m_reward_R4; } }
		public float s_rate { get { return m_s_rate; } }
		public int time_1 { get { return m_time_1; } }
		public int time_2 { get { return m_time_2; } }
		public int time_3 { get { return m_time_3; } }
		public int time_4 { get { return m_time_4; } }
		public int time_5 { get { return m_time_5; } }

		public static string DbName { get { return DBName; } }
		/// <summary>
		/// Key list built by the first GetKeys call and kept until ClearCache or Reload sets it
		/// back to null.
		/// </summary>
		static List<int> m_ids = null;

		public static void Touch(){}
		public static bool EnsureLoaded()
		{
			return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
		}
		public static bool Load()
		{
			return UniLuax.LuaDatabase.sharedInstance.Load(DBName);
		}
		public static bool IsLoaded()
		{
			return UniLuax.LuaDatabase.sharedInstance.IsLoaded(DBName);
		}
		public static bool Unload()
		{
			return UniLuax.LuaDatabase.sharedInstance.Unload(DBName);
		}
		public static bool Reload()
		{
			bool ret = UniLuax.LuaDatabase.sharedInstance.Reload(DBName);
			// Clearing after the reload drops objects built from the old rows, which Get would
			// otherwise keep returning.
			ClearCache();
			return ret;
		}

		static DataCacheLit<int, CopyReward> m_idCache = new DataCacheLit<int, CopyReward>();
		public static DataCacheLit<int, CopyReward> idCacheData { get { return m_idCache; } }

		// Preload all record objects.
		public static int CacheAll()
		{
			ClearCache();

			var db = UniLuax.LuaDatabase.sharedInstance;
			var _L = db.GetLuaState();
			// orig_top goes back to SetLuaTop in a finally block, so that call runs even when a
			// read throws.
			int orig_top = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				UniLuax.LuaDatabase.LuaTable_iForEach(_L, (_L_, id) =>
					{
						using (var q = db.CreateQuery(-1))
						{
							var obj = ReadOne(q, id);
							if (obj != null)
							{
								m_idCache.Add(id, obj);
							}
						}
					});
				
			}
			finally
			{
				db.SetLuaTop(orig_top);
			}

			// The count covers only rows that were tables, because ReadOne returns null for any
			// other value.
			return m_idCache.Count;
		}

		public static void ClearCache()
		{
			m_idCache.Clear();
			m_ids = null;
		}
		
		// sweep cache
		public static int Sweep(bool force=false)
		{
			// Returns whatever count DataCacheLit.Sweep reports; force is passed through
			// unchanged.
			return m_idCache.Sweep(force);
		}

		// return all id list in db
		public static List<int> GetKeys(bool sort=false, System.Comparison<int> pred=null)
		{
			if(m_ids == null)
				m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);

			var ret = m_ids;
			// Sorting works on a copy, so the cached list keeps its order. With sort false, the
			// cached list itself is returned.
			if(sort)
			{
				 var length = m_ids.Count;
				ret = new List<int>(length);
				for(int i=0; i<length; i++)
					ret.Add(m_ids[i]);
				
				if(pred == null)
					ret.Sort();
				else
					ret.Sort(pred);
			}
			
			return ret;
		}
		
		static CopyReward ReadOne(UniLuax.LuaDatabase.Query q, int id)
		{
			if (q.IsTable())
			{
				var obj = new CopyReward();
				obj.m_id = id;
				obj.m_a_rate = q.RawGetInt("a_rate");
				obj.m_b_rate = q.RawGetFloat("b_rate");
				obj.m_c_rate = q.RawGetFloat("c_rate");
				obj.m_d_rate = q.RawGetFloat("d_rate");
				obj.m_exp_reward = q.RawGetInt("exp_reward");
				obj.m_giftid = q.RawGetInt("giftid");
				obj.m_gold_reward = q.RawGetInt("gold_reward");
				// The name string is passed through Dataset.DecodeFromUtf8 before it is stored,
				// while numeric fields are stored as read.
				obj.m_name = Dataset.DecodeFromUtf8(q.RawGetString("name"));
				obj.m_reward_E1 = q.RawGetInt("reward_E1");
				obj.m_reward_E2 = q.RawGetInt("reward_E2");
				obj.m_reward_E3 = q.RawGetInt("reward_E3");
				obj.m_reward_E4 = q.RawGetInt("reward_E4");
				obj.m_reward_R1 = q.RawGetInt("reward_R1");
				obj.m_reward_R2 = q.RawGetInt("reward_R2");
				obj.m_reward_R3 = q.RawGetInt("reward_R3");
				obj.m_reward_R4 = q.RawGetInt("reward_R4");
				obj.m_s_rate = q.RawGetFloat("s_rate");
				obj.m_time_1 = q.RawGetInt("time_1");
				obj.m_time_2 = q.RawGetInt("time_2");
				obj.m_time_3 = q.RawGetInt("time_3");
				obj.m_time_4 = q.RawGetInt("time_4");
				obj.m_time_5 = q.RawGetInt("time_5");

				return obj;
			}
			return null;
		}
		
		// Get with an index.
		public static CopyReward Get(int id)
		{
			// Id 0 means no record and returns null before the cache or Lua is touched.
			if (id == 0)
			{
				return null;
			}
			
			CopyReward obj = null;;
			if (m_idCache.TryGetValue(id, out obj, true))
			{
				return obj;
			}

			var db = UniLuax.LuaDatabase.sharedInstance;
			var idx = db.PushDatasetValue(DBName, id);
			var _L = db.GetLuaState();
			
			// A value that is not a table is removed from the stack here before null is returned;
			// a table is handed to a query instead.
			if (!_L.IsTable(idx))
			{
				_L.Remove(idx);
				return null;
			}
			using (var q = db.CreateQuery(idx))
			{
				var obj2 = ReadOne(q, id);
				if (obj2 != null)
				{
					m_idCache.Add(id, obj2);
					return obj2;
				}
			}
			return null;
		}
	}
}
