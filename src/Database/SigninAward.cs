/*
 * Exposes rows of the "signinaward" Lua dataset as read-only C# objects, backed by two static
 * caches. The static constructor loads the dataset and marks it as auto-loaded. Get and CacheAll
 * fill m_idCache through ReadOne, which sets only the id. GetByType reads the nested table at
 * signinaward[type], builds one object per item key with ReadOneEx, and stores the array in
 * m_idCacheEx. GetByTypeAndItemId scans that array, and ClearCacheEx empties both caches plus the
 * cached key list.
 */
using System;
using System.Collections.Generic;
using Common;
using Common.Collections;
using UniLuax;
using UniLuax.LuaDB.Serializer;
using UniLua;

namespace Database
{
	public class SigninAward
	{
		private const string DBName = "signinaward";

		private int m_id;

		/// <summary>
		/// Key list cached by GetKeys; null means it has not been read yet, and ClearCache sets it
		/// back to null.
		/// </summary>
		private static List<int> m_ids;

		/// <summary>
		/// Objects by id filled by Get and CacheAll; these hold only the id, not the award fields.
		/// </summary>
		private static Common.Collections.Generic.Lit.Dictionary<int, SigninAward> m_idCache;

		private int m_signType;

		private int m_itemId;

		private int m_itemNum;

		private float m_modelSize;

		private string m_modelPath = string.Empty;

		private float[] m_modelRotation;

		private float[] m_modelPosition;

		/// <summary>
		/// Award arrays keyed by sign type, filled by GetByType; a type whose table is missing is
		/// never stored, so it is looked up again on every call.
		/// </summary>
		public static System.Collections.Generic.Dictionary<int, SigninAward[]> m_idCacheEx;

		/// <summary>
		/// Both caches are created before the dataset load, so they exist even when Load fails;
		/// calling the empty Touch method is enough to make this constructor run.
		/// </summary>
		static SigninAward()
		{
			SigninAward.m_idCacheEx = new System.Collections.Generic.Dictionary<int, SigninAward[]>();
			SigninAward.m_ids = null;
			SigninAward.m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, SigninAward>();
			// The dataset is marked as auto-loaded only when Load reports success.
			bool flag = LuaDatabase.sharedInstance.Load(SigninAward.DBName);
			if (flag)
			{
				DBLoadedItems.MarkAutoLoaded(SigninAward.DBName, typeof(SigninAward));
			}
		}

		public int id
		{
			get
			{
				return this.m_id;
			}
		}

		public static string DbName
		{
			get
			{
				return "signinaward";
			}
		}

		public static Common.Collections.Generic.Lit.Dictionary<int, SigninAward> idCacheData
		{
			get
			{
				return SigninAward.m_idCache;
			}
		}

		public static void Touch()
		{
		}

		public static bool EnsureLoaded()
		{
			return LuaDatabase.sharedInstance.Load(SigninAward.DBName);
		}

		public static bool Load()
		{
			return LuaDatabase.sharedInstance.Load(SigninAward.DBName);
		}

		public static bool IsLoaded()
		{
			return LuaDatabase.sharedInstance.IsLoaded(SigninAward.DBName);
		}

		public static bool Unload()
		{
			return LuaDatabase.sharedInstance.Unload(SigninAward.DBName);
		}

		/// <summary>
		/// Both caches are cleared after reloading so no entry from the old data survives.
		/// </summary>
		public static bool Reload()
		{
			bool result = LuaDatabase.sharedInstance.Reload(SigninAward.DBName);
			SigninAward.ClearCacheEx();
			return result;
		}

		/// <summary>
		/// Clears the cache, pushes the dataset and visits each integer key, reading the value on
		/// top of the stack (-1) with ReadOne; returns the number of cached entries.
		/// </summary>
		public static int CacheAll()
		{
			SigninAward.ClearCache();
			LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
			ILuaState luaState = sharedInstance.GetLuaState();
			int luaTop = sharedInstance.GetLuaTop();
			try
			{
				sharedInstance.PushDataset(SigninAward.DBName);
				LuaDatabase.LuaTable_iForEach(luaState, delegate(ILuaState _L, int id)
				{
					using (LuaDatabase.Query query = sharedInstance.CreateQuery(-1))
					{
						SigninAward signInAward = SigninAward.ReadOne(query, id);
						bool flag = signInAward != null;
						if (flag)
						{
							SigninAward.m_idCache.Add(id, signInAward);
						}
					}
				});
			}
			finally
			{
				// Restores the Lua stack height even if a read throws, so pushed values never
				// accumulate.
				sharedInstance.SetLuaTop(luaTop);
			}
			return SigninAward.m_idCache.Count;
		}

		public static void ClearCache()
		{
			SigninAward.m_idCache.Clear();
			SigninAward.m_ids = null;
		}

		public static int Sweep(bool force = false)
		{
			return 0;
		}

		/// <summary>
		/// The sort and pred of the first call go into the dataset query and that list is cached,
		/// so later calls reuse it. With sort true a copy is sorted and the cache keeps its order;
		/// with sort false the cached list itself is returned, so changing it changes the cache.
		/// </summary>
		public static List<int> GetKeys(bool sort = false, Comparison<int> pred = null)
		{
			bool flag = SigninAward.m_ids == null;
			if (flag)
			{
				SigninAward.m_ids = LuaDatabase.sharedInstance.GetDatasetIKeys(SigninAward.DBName, sort, pred);
			}
			List<int> ids = SigninAward.m_ids;
			bool flag2 = sort;
			if (flag2)
			{
				int count = SigninAward.m_ids.Count;
				ids = new List<int>(count);
				for (int i = 0; i < count; i++)
				{
					ids.Add(SigninAward.m_ids[i]);
				}
				bool flag3 = pred == null;
				if (flag3)
				{
					ids.Sort();
				}
				else
				{
					ids.Sort(pred);
				}
			}
			return ids;
		}

		/// <summary>
		/// Fills only m_id; every other field keeps its default value.
		/// </summary>
		private static SigninAward ReadOne(LuaDatabase.Query q, int id)
		{
			bool flag = q.IsTable();
			SigninAward result;
			if (flag)
			{
				SigninAward signInAward = new SigninAward();
				signInAward.m_id = id;
				result = signInAward;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// On a cache miss the row is pushed onto the Lua stack; a non-table value is removed and
		/// null is returned without caching, so a missing id is looked up again on every call.
		/// </summary>
		public static SigninAward Get(int id)
		{
			SigninAward signInAward = null;
			bool result = SigninAward.m_idCache.TryGetValue(id, out signInAward);
			SigninAward result2;
			if (result)
			{
				result2 = signInAward;
			}
			else
			{
				LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
				int num = sharedInstance.PushDatasetValue(SigninAward.DBName, id);
				ILuaState luaState = sharedInstance.GetLuaState();
				bool flag = !luaState.IsTable(num);
				if (flag)
				{
					luaState.Remove(num);
					result2 = null;
				}
				else
				{
					using (LuaDatabase.Query query = sharedInstance.CreateQuery(num))
					{
						SigninAward signInAward2 = SigninAward.ReadOne(query, id);
						bool flag2 = signInAward2 != null;
						if (flag2)
						{
							SigninAward.m_idCache.Add(id, signInAward2);
						}
						result2 = signInAward2;
					}
				}
			}
			return result2;
		}

		public int SignType
		{
			get
			{
				return this.m_signType;
			}
		}

		public int ItemId
		{
			get
			{
				return this.m_itemId;
			}
		}

		public int ItemNum
		{
			get
			{
				return this.m_itemNum;
			}
		}

		public float ModelSize
		{
			get
			{
				return this.m_modelSize;
			}
		}

		public string ModelPath
		{
			get
			{
				return this.m_modelPath;
			}
		}

		public float[] ModelRotation
		{
			get
			{
				return this.m_modelRotation;
			}
		}

		public float[] ModelPosition
		{
			get
			{
				return this.m_modelPosition;
			}
		}

		/// <summary>
		/// Type 0 returns null. For type 2 with item keys 101 and 102, it queries
		/// "signinaward[2][101]" and "signinaward[2][102]"; entries whose value is not a table stay
		/// null in the array.
		/// </summary>
		public static SigninAward[] GetByType(int type)
		{
			bool flag = type == 0;
			SigninAward[] result;
			if (flag)
			{
				result = null;
			}
			else
			{
				SigninAward[] array = null;
				bool flag2 = SigninAward.m_idCacheEx.TryGetValue(type, out array);
				if (flag2)
				{
					result = array;
				}
				else
				{
					LuaDatabase sharedInstance = LuaDatabase.sharedInstance;
					// Keys are requested unsorted, so the array order is the order GetTableIKeys
					// returns.
					List<int> tableIKeys = sharedInstance.GetTableIKeys(string.Format("{0}[{1}]", SigninAward.DBName, type), false, null);
					bool flag3 = tableIKeys != null;
					if (flag3)
					{
						SigninAward[] array2 = new SigninAward[tableIKeys.Count];
						for (int i = 0; i < tableIKeys.Count; i++)
						{
							using (LuaDatabase.Query query = sharedInstance.CreateQuery(string.Format("{0}[{1}][{2}]", SigninAward.DBName, type, tableIKeys[i])))
							{
								array2[i] = SigninAward.ReadOneEx(query, type, tableIKeys[i]);
							}
						}
						SigninAward.m_idCacheEx[type] = array2;
						array = array2;
					}
					result = array;
				}
			}
			return result;
		}

		/// <summary>
		/// A linear scan that skips null entries and returns the first award whose ItemId matches,
		/// or null.
		/// </summary>
		public static SigninAward GetByTypeAndItemId(int type, int itemId)
		{
			bool flag = type == 0;
			SigninAward result;
			if (flag)
			{
				result = null;
			}
			else
			{
				SigninAward[] byType = SigninAward.GetByType(type);
				bool flag2 = byType != null;
				if (flag2)
				{
					for (int i = 0; i < byType.Length; i++)
					{
						bool flag3 = byType[i] != null;
						if (flag3)
						{
							bool flag4 = byType[i].ItemId == itemId;
							if (flag4)
							{
								return byType[i];
							}
						}
					}
				}
				result = null;
			}
			return result;
		}

		/// <summary>
		/// The id and the sign type are both set to the type, and the item id comes from the table
		/// key rather than a field.
		/// </summary>
		private static SigninAward ReadOneEx(LuaDatabase.Query q, int type, int itemId)
		{
			bool flag = q.IsTable();
			SigninAward result;
			if (flag)
			{
				SigninAward signInAward = new SigninAward();
				signInAward.m_id = type;
				signInAward.m_signType = type;
				signInAward.m_itemId = itemId;
				signInAward.m_itemNum = q.RawGetInt("itemnum");
				signInAward.m_modelSize = q.GetFloat("Size");
				signInAward.m_modelPath = Dataset.DecodeFromUtf8(q.RawGetString("model"));
				SigninAward.onLoadComplexField_ModelRotation(signInAward, q);
				SigninAward.onLoadComplexField_ModelPosition(signInAward, q);
				result = signInAward;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Also resets the id cache and the key list through ClearCache.
		/// </summary>
		public static void ClearCacheEx()
		{
			SigninAward.ClearCache();
			SigninAward.m_idCacheEx.Clear();
		}

		/// <summary>
		/// Reads the "Angle" array into a three-element array, which is allocated only when the
		/// field is a table; otherwise it stays null. Extra elements are dropped and missing ones
		/// stay 0, so {10, 20} gives [10, 20, 0].
		/// </summary>
		internal static void onLoadComplexField_ModelRotation(SigninAward data, LuaDatabase.Query q)
		{
			ILuaState luaState = q.LuaState;
			int top = luaState.GetTop();
			try
			{
				q.GetField("Angle");
				bool flag = luaState.IsTable(-1);
				if (flag)
				{
					data.m_modelRotation = new float[3];
					DataTable dataTable = new DataTable();
					Dataset.ReadLuaArray(luaState, dataTable);
					for (int i = 0; i < dataTable.GetArrayCount(); i++)
					{
						bool flag2 = i < data.m_modelRotation.Length;
						if (flag2)
						{
							data.m_modelRotation[i] = (float)dataTable.GetValue(i).ToNumber();
						}
					}
				}
			}
			finally
			{
				// Drops the field value and anything ReadLuaArray left on the stack, leaving the
				// query's table where it was.
				luaState.SetTop(top);
			}
		}

		/// <summary>
		/// Same rules as the rotation reader, applied to the "PosOffset" field: null when it is not
		/// a table, at most three values, and 0 for any that are missing.
		/// </summary>
		internal static void onLoadComplexField_ModelPosition(SigninAward data, LuaDatabase.Query q)
		{
			ILuaState luaState = q.LuaState;
			int top = luaState.GetTop();
			try
			{
				q.GetField("PosOffset");
				bool flag = luaState.IsTable(-1);
				if (flag)
				{
					data.m_modelPosition = new float[3];
					DataTable dataTable = new DataTable();
					Dataset.ReadLuaArray(luaState, dataTable);
					for (int i = 0; i < dataTable.GetArrayCount(); i++)
					{
						bool flag2 = i < data.m_modelPosition.Length;
						if (flag2)
						{
							data.m_modelPosition[i] = (float)dataTable.GetValue(i).ToNumber();
						}
					}
				}
			}
			finally
			{
				luaState.SetTop(top);
			}
		}
	}
}
