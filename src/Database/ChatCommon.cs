/*
 * Wraps the Lua-backed "ChatCommon" dataset as read-only records holding an id and a sentence. The
 * static constructor loads the dataset the first time the type is used, and the static helpers
 * pass load, unload and key queries to the shared LuaDatabase. Get pushes the row for an id onto
 * the Lua stack and turns it into a new object through ReadOne on every call, since this type
 * keeps no cache.
 */
using System.Collections.Generic;
using Common;

namespace Database
{
	public class ChatCommon
	{
		const string DBName = "ChatCommon";

		public ChatCommon() {}
		/// <summary>
		/// Runs before the first use of any static member, so calling the empty Touch is enough to
		/// trigger the load; the type is marked auto-loaded only when Load reports success.
		/// </summary>
		static ChatCommon()
		{
			if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
			{
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(ChatCommon));
			}
		}

		int m_id;
		string m_sentence = string.Empty;

		public int id { get { return m_id; } }
		public string sentence { get { return m_sentence; } }

		public static string DbName { get { return DBName; } }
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
			return ret;
		}

		public static int CacheAll()
		{
			return 0;
		}

		public static void ClearCache()
		{
		}
		
		public static int Sweep(bool force=false)
		{
			return 0;
		}

		public static List<int> GetKeys(bool sort=false, System.Comparison<int> pred=null)
		{
			return UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(DBName, sort, pred);
		}

		static ChatCommon ReadOne(UniLuax.LuaDatabase.Query q, int id)
		{
			if (q.IsTable())
			{
				var obj = new ChatCommon();
				obj.m_id = id;
				obj.m_sentence = Dataset.DecodeFromUtf8(q.RawGetString("sentence"));

				return obj;
			}
			return null;
		}
		
		public static ChatCommon Get(int id)
		{
			if (id == 0)
			{
				return null;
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
				var obj = ReadOne(q, id);
				if (obj != null)
				{
					return obj;
				}
			}
			
			return null;
		}
	}
}
