/*
 * Exposes the Lua-backed "comboSkill" dataset as records of up to three skill ids per id, with a
 * per-id object cache in front of Lua. Get answers from the cache first; otherwise it pushes the
 * row, converts it with ReadOne and stores the result. CacheAll fills the cache from the whole
 * dataset at once. Reload and ClearCache empty both the object cache and the cached key list, so
 * later reads see reloaded data, and GetSkillsBySkillComboGroupId builds on Get to return only the
 * non-zero skill ids.
 */
using System.Collections.Generic;
using Common;


namespace Database
{
	public class ComboSkill
	{
		const string DBName = "comboSkill";

		public ComboSkill() {}
		static ComboSkill()
		{
			if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(ComboSkill));
			}
		}

		int m_id;
		int m_Skill1;
		int m_Skill2;
		int m_Skill3;

		public int id { get { return m_id; } }
		public int Skill1 { get { return m_Skill1; } }
		public int Skill2 { get { return m_Skill2; } }
		public int Skill3 { get { return m_Skill3; } }

		public static string DbName { get { return DBName; } }
		/// <summary>
		/// Key list kept from the first GetKeys call and reset to null by ClearCache.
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
			ClearCache();
			return ret;
		}

		static Common.Collections.Generic.Lit.Dictionary<int, ComboSkill> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, ComboSkill>();
		public static Common.Collections.Generic.Lit.Dictionary<int, ComboSkill> idCacheData { get { return m_idCache; } }
		public static int CacheAll()
		{
			ClearCache();

			var db = UniLuax.LuaDatabase.sharedInstance;
			var _L = db.GetLuaState();
			// orig_top goes back to SetLuaTop in a finally block, so that call runs even when
			// ReadOne or the iteration throws.
			int orig_top = db.GetLuaTop();
			try
			{
				db.PushDataset(DBName);
				UniLuax.LuaDatabase.LuaTable_iForEach(_L, (_L_, id) =>
					{
						// Index -1 is the top of the Lua stack, read once for each visited entry.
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

			return m_idCache.Count;
		}

		public static void ClearCache()
		{
			m_idCache.Clear();
			m_ids = null;
		}
		
		public static int Sweep(bool force=false)
		{
			return 0;
		}

		public static List<int> GetKeys(bool sort=false, System.Comparison<int> pred=null)
		{
			// The first call's sort and pred are passed to the load, so the cached order follows
			// that call. When sort is false the cached list itself is returned, so any change a
			// caller makes to it shows in later calls.
			if(m_ids == null)
				m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);

			var ret = m_ids;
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
		
		static ComboSkill ReadOne(UniLuax.LuaDatabase.Query q, int id)
		{
			if (q.IsTable())
			{
				var obj = new ComboSkill();
				obj.m_id = id;
				obj.m_Skill1 = q.RawGetInt("Skill1");
				obj.m_Skill2 = q.RawGetInt("Skill2");
				obj.m_Skill3 = q.RawGetInt("Skill3");

				return obj;
			}
			return null;
		}
		
		public static ComboSkill Get(int id)
		{
			// Id 0 is treated as no record, so a row keyed 0 can never be fetched.
			if (id == 0)
			{
				return null;
			}
			
			ComboSkill obj = null;;
			if (m_idCache.TryGetValue(id, out obj))
			{
				return obj;
			}

			var db = UniLuax.LuaDatabase.sharedInstance;
			var idx = db.PushDatasetValue(DBName, id);
			var _L = db.GetLuaState();
			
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
		
		/// <returns>The skills by skill combo group identifier.</returns>
		/// <param name="comboSkillGroupId">Combo skill group identifier.</param>
		public static List<uint> GetSkillsBySkillComboGroupId( uint comboSkillGroupId)
		{
			// The second Get is answered from the cache filled by the first. Zeros are skipped:
			// Skill1=101, Skill2=0, Skill3=205 gives [101, 205]. All zeros give an empty list, and
			// a missing record gives null.
			if( Get((int)comboSkillGroupId)!= null )
			{ 
				ComboSkill skillDetailCSV= Get( (int )comboSkillGroupId );
				List<uint> skillList = new List<uint>();
				if (skillDetailCSV.Skill1 != 0)
					skillList.Add ((uint)skillDetailCSV.Skill1);
				if (skillDetailCSV.Skill2 != 0)
					skillList.Add ((uint)skillDetailCSV.Skill2);
				if (skillDetailCSV.Skill3 != 0)
					skillList.Add ((uint)skillDetailCSV.Skill3);
				return skillList;
			}
			else
			{
				return null;
			}
		}
	}
}
