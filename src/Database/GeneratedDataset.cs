/*
 * Exposes Lua-held datasets as typed C# records, one class per dataset, each with its own static
 * per-key cache and cached key list. Each static constructor loads its dataset through the shared
 * LuaDatabase. Get checks the cache first. On a miss it pushes the row onto the Lua stack, builds
 * an instance with ReadOne and caches it. CacheAll refills the cache from the whole dataset table
 * and then restores the Lua stack height. ClearCache and Reload drop both the cached rows and the
 * key list, OpenBag reads one array field through a delegate held by OpenBagEx, and
 * PartnerAnimation adds per-profession lookups of animation ids.
 */
namespace Database {
	public class Offstringingame {
		/// <summary>
		/// Dataset name passed to every LuaDatabase call made by this class.
		/// </summary>
		const string DBName = "offstringingame";

		/// <summary>
		/// Key list filled lazily by GetKeys; null means it has not been fetched yet, and
		/// ClearCache puts it back to null so the next GetKeys asks the database again.
		/// </summary>
		static System.Collections.Generic.List<int> m_ids = null;
		/// <summary>
		/// Rows already read, by key; Get and CacheAll fill it and ClearCache empties it, and Get
		/// adds only keys it did not find here, so each key maps to one instance until the cache is
		/// cleared.
		/// </summary>
		static Common.Collections.Generic.Lit.Dictionary<int, Offstringingame> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Offstringingame>();

		/// <summary>
		/// Runs once before the first use of any static member, so even calling the empty Touch
		/// loads the dataset; DBLoadedItems records the load only when Load returns true.
		/// </summary>
		static Offstringingame() {
			if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(Offstringingame));
		}

		public string offstring {
			get { return this.m_offstring; }
		}
		/// <summary>
		/// Starts as an empty string and is replaced by ReadOne.
		/// </summary>
		string m_offstring = string.Empty;
		/// <summary>
		/// 数据库名，可传递给Dataset类
		/// </summary>
		public static string DbName { get { return Offstringingame.DBName; } }

		/// <summary>
		/// 缓存数据，索引缓存
		/// </summary>
		public static Common.Collections.Generic.Lit.Dictionary<int, Offstringingame> idCacheData { get { return Offstringingame.m_idCache; } }

		/// <summary>
		/// 数据库预热
		/// </summary>
		public static void Touch() {
		}
		/// <summary>
		/// 确保数据库已加载
		/// </summary>
		public static bool EnsureLoaded() {
			// EnsureLoaded and Load make the same call, so they behave alike.
			return UniLuax.LuaDatabase.sharedInstance.Load(Offstringingame.DBName);
		}
		/// <summary>
		/// 加载数据库
		/// </summary>
		public static bool Load() {
			return UniLuax.LuaDatabase.sharedInstance.Load(Offstringingame.DBName);
		}
		/// <summary>
		/// 数据库是否已加载？
		/// </summary>
		public static bool IsLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.IsLoaded(Offstringingame.DBName);
		}
		/// <summary>
		/// 卸载数据库
		/// </summary>
		public static bool Unload() {
			return UniLuax.LuaDatabase.sharedInstance.Unload(Offstringingame.DBName);
		}
		/// <summary>
		/// 重加载数据库
		/// </summary>
		public static bool Reload() {
			// The cache is cleared after reloading so rows and keys read from the old data are not
			// served again; the reload result is returned unchanged.
			bool bRet = UniLuax.LuaDatabase.sharedInstance.Reload(Offstringingame.DBName);
			Offstringingame.ClearCache();
			return bRet;
		}
		/// <summary>
		/// （主动）缓存数据库中所有数据
		/// </summary>
		public static int CacheAll() {
			// Emptying first means the Add calls below do not meet keys that earlier Get calls had
			// cached.
			Offstringingame.ClearCache();
			UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
			UniLua.ILuaState state = db.GetLuaState();
			// The stack height is saved so the finally block can drop the dataset table and
			// anything the iteration left, even if a callback throws.
			int cookie = db.GetLuaTop();
			try {
				db.PushDataset(DBName);
				// Visits the integer-keyed entries of the dataset table just pushed;
				// CreateQuery(-1) addresses the top of the Lua stack.
				UniLuax.LuaDatabase.LuaTable_iForEach(state, (_L, id) => {
					using (var q = db.CreateQuery(-1)) {
						var data = Offstringingame.ReadOne(q, id);
						// Entries that are not tables make ReadOne return null and are skipped, so
						// 10 entries with one non-table value leave 9 cached rows.
						if (data != null)
							Offstringingame.m_idCache.Add(id, data);
					}
				});
			} finally {
				db.SetLuaTop(cookie);
			}
			// Count of cached rows, not of entries visited.
			return Offstringingame.m_idCache.Count;
		}
		/// <summary>
		/// 清空缓存（再清空索引），释放内存
		/// </summary>
		public static void ClearCache() {
			Offstringingame.m_idCache.Clear();
			Offstringingame.m_ids = null;
		}
		/// <summary>
		/// Always returns 0 and leaves the cache as it is; force is not read.
		/// </summary>
		public static int Sweep(bool force = false) {
			return 0;
		}
		/// <summary>
		/// 获取所有主键
		/// </summary>
		public static System.Collections.Generic.List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null) {
			// Only the first call queries the database, and the sort and pred given then are
			// passed along, so they fix the order of the cached list that later unsorted calls
			// receive.
			if (Offstringingame.m_ids == null)
				Offstringingame.m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(Offstringingame.DBName, sort, pred);
			var ids = Offstringingame.m_ids;
			// Sorting works on a copy so the cached list keeps its order; an unsorted call returns
			// the cached list itself, so changing it changes what later calls see.
			if (sort) {
				int count = Offstringingame.m_ids.Count;
				ids = new System.Collections.Generic.List<int>(count);
				for (int i = 0; i < count; ++i)
					ids.Add(Offstringingame.m_ids[i]);
				// With no comparison the ints sort ascending, e.g. 5, 2, 9 becomes 2, 5, 9.
				if (pred == null)
					ids.Sort();
				else
					ids.Sort(pred);
			}
			return ids;
		}

		/// <summary>
		/// Builds an instance only when the query points at a Lua table, otherwise returns null.
		/// </summary>
		static Offstringingame ReadOne(UniLuax.LuaDatabase.Query q, int id) {
			if (q.IsTable()) {
				var data = new Offstringingame();
				// The "offstring" field goes through Dataset.DecodeFromUtf8 before it is stored.
				data.m_offstring = Dataset.DecodeFromUtf8(q.RawGetString("offstring"));
				return data;
			}
			return null;
		}
		/// <summary>
		/// 获取指定 id 的数据
		/// </summary>
		public static Offstringingame Get(int id) {
			// Key 0 is reserved: it returns null without touching the cache or the Lua stack.
			if (id == 0)
				return null;
			Offstringingame data;
			if (Offstringingame.m_idCache.TryGetValue(id, out data))
				return data;
			var db = UniLuax.LuaDatabase.sharedInstance;
			// Pushes the row for id onto the Lua stack and returns its stack index.
			int index = db.PushDatasetValue(DBName, id);
			var state = db.GetLuaState();
			// A missing or non-table value is removed again so the stack is back at its height
			// from before the call.
			if (!state.IsTable(index)) {
				state.Remove(index);
				return null;
			}
			using (var q = db.CreateQuery(index)) {
				data = ReadOne(q, id);
			}
			// Only non-null rows are cached, so a repeated Get for the same id returns this same
			// instance.
			if (data != null)
				Offstringingame.m_idCache.Add(id, data);
			return data;
		}

	}


	public class Offstringlogin {
		const string DBName = "offstringlogin";

		/// <summary>
		/// Filled by ReadOne from the key the row was read under.
		/// </summary>
		int m_id;
		
		static System.Collections.Generic.List<int> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<int, Offstringlogin> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, Offstringlogin>();
		
		static Offstringlogin() {
			// Same lazy load as the other classes, keyed by this DBName.
			if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(Offstringlogin));
		}

		public int id {
			get { return this.m_id; }
		}

		public string offstring {
			get { return this.m_offstring; }
		}
		string m_offstring = string.Empty;
		/// <summary>
		/// 数据库名，可传递给Dataset类
		/// </summary>
		public static string DbName { get { return Offstringlogin.DBName; } }

		/// <summary>
		/// 缓存数据，索引缓存
		/// </summary>
		public static Common.Collections.Generic.Lit.Dictionary<int, Offstringlogin> idCacheData { get { return Offstringlogin.m_idCache; } }

		/// <summary>
		/// 数据库预热
		/// </summary>
		public static void Touch() {
		}
		/// <summary>
		/// 确保数据库已加载
		/// </summary>
		public static bool EnsureLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.Load(Offstringlogin.DBName);
		}
		/// <summary>
		/// 加载数据库
		/// </summary>
		public static bool Load() {
			return UniLuax.LuaDatabase.sharedInstance.Load(Offstringlogin.DBName);
		}
		/// <summary>
		/// 数据库是否已加载？
		/// </summary>
		public static bool IsLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.IsLoaded(Offstringlogin.DBName);
		}
		/// <summary>
		/// 卸载数据库
		/// </summary>
		public static bool Unload() {
			return UniLuax.LuaDatabase.sharedInstance.Unload(Offstringlogin.DBName);
		}
		/// <summary>
		/// 重加载数据库
		/// </summary>
		public static bool Reload() {
			bool bRet = UniLuax.LuaDatabase.sharedInstance.Reload(Offstringlogin.DBName);
			Offstringlogin.ClearCache();
			return bRet;
		}
		/// <summary>
		/// （主动）缓存数据库中所有数据
		/// </summary>
		public static int CacheAll() {
			// Clears first for the same reason as in the other CacheAll methods: Add must not meet
			// keys already cached by Get.
			Offstringlogin.ClearCache();
			UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
			UniLua.ILuaState state = db.GetLuaState();
			int cookie = db.GetLuaTop();
			try {
				db.PushDataset(DBName);
				UniLuax.LuaDatabase.LuaTable_iForEach(state, (_L, id) => {
					using (var q = db.CreateQuery(-1)) {
						var data = Offstringlogin.ReadOne(q, id);
						if (data != null)
							Offstringlogin.m_idCache.Add(id, data);
					}
				});
			} finally {
				// Restores the saved height even when reading a row throws.
				db.SetLuaTop(cookie);
			}
			return Offstringlogin.m_idCache.Count;
		}
		/// <summary>
		/// 清空缓存（再清空索引），释放内存
		/// </summary>
		public static void ClearCache() {
			Offstringlogin.m_idCache.Clear();
			Offstringlogin.m_ids = null;
		}
		public static int Sweep(bool force = false) {
			return 0;
		}
		/// <summary>
		/// 获取所有主键
		/// </summary>
		public static System.Collections.Generic.List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null) {
			// The order of the cached key list is fixed by the sort and pred of the first call.
			if (Offstringlogin.m_ids == null)
				Offstringlogin.m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(Offstringlogin.DBName, sort, pred);
			var ids = Offstringlogin.m_ids;
			if (sort) {
				int count = Offstringlogin.m_ids.Count;
				ids = new System.Collections.Generic.List<int>(count);
				for (int i = 0; i < count; ++i)
					ids.Add(Offstringlogin.m_ids[i]);
				if (pred == null)
					ids.Sort();
				else
					ids.Sort(pred);
			}
			return ids;
		}

		static Offstringlogin ReadOne(UniLuax.LuaDatabase.Query q, int id) {
			if (q.IsTable()) {
				var data = new Offstringlogin();
				// The key is copied into the instance, so callers can read it back through id.
				data.m_id = id;
				// Only "offstring" is read from the row; it is decoded the same way as in
				// Offstringingame.
				data.m_offstring = Dataset.DecodeFromUtf8(q.RawGetString("offstring"));
				return data;
			}
			return null;
		}
		/// <summary>
		/// 获取指定 id 的数据
		/// </summary>
		public static Offstringlogin Get(int id) {
			// A 0 key returns null without any lookup.
			if (id == 0)
				return null;
			Offstringlogin data;
			if (Offstringlogin.m_idCache.TryGetValue(id, out data))
				return data;
			var db = UniLuax.LuaDatabase.sharedInstance;
			int index = db.PushDatasetValue(DBName, id);
			var state = db.GetLuaState();
			// Removing the non-table value keeps the Lua stack balanced on a miss.
			if (!state.IsTable(index)) {
				state.Remove(index);
				return null;
			}
			using (var q = db.CreateQuery(index)) {
				data = ReadOne(q, id);
			}
			if (data != null)
				Offstringlogin.m_idCache.Add(id, data);
			return data;
		}

	}


	public class OpenBag {
		const string DBName = "openbag";

		/// <summary>
		/// Key of the row, set by ReadOne.
		/// </summary>
		int m_id;
		/// <summary>
		/// Read as an int from the "needlevel" field.
		/// </summary>
		int m_needlevel;
		
		static System.Collections.Generic.List<int> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<int, OpenBag> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, OpenBag>();
		
		static OpenBag() {
			if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(OpenBag));
		}

		public int id {
			get { return this.m_id; }
		}

		public int needlevel {
			get { return this.m_needlevel; }
		}

		public int needType {
			get { return this.m_needType; }
		}
		/// <summary>
		/// Stays 0 unless the needgold array has exactly two elements; needNum below follows the
		/// same rule.
		/// </summary>
		int m_needType;
		public int needNum {
			get { return this.m_needNum; }
		}
		int m_needNum;
		/// <summary>
		/// 数据库名，可传递给Dataset类
		/// </summary>
		public static string DbName { get { return OpenBag.DBName; } }

		/// <summary>
		/// 缓存数据，索引缓存
		/// </summary>
		public static Common.Collections.Generic.Lit.Dictionary<int, OpenBag> idCacheData { get { return OpenBag.m_idCache; } }

		/// <summary>
		/// 数据库预热
		/// </summary>
		public static void Touch() {
		}
		/// <summary>
		/// 确保数据库已加载
		/// </summary>
		public static bool EnsureLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.Load(OpenBag.DBName);
		}
		/// <summary>
		/// 加载数据库
		/// </summary>
		public static bool Load() {
			return UniLuax.LuaDatabase.sharedInstance.Load(OpenBag.DBName);
		}
		/// <summary>
		/// 数据库是否已加载？
		/// </summary>
		public static bool IsLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.IsLoaded(OpenBag.DBName);
		}
		/// <summary>
		/// 卸载数据库
		/// </summary>
		public static bool Unload() {
			return UniLuax.LuaDatabase.sharedInstance.Unload(OpenBag.DBName);
		}
		/// <summary>
		/// 重加载数据库
		/// </summary>
		public static bool Reload() {
			bool bRet = UniLuax.LuaDatabase.sharedInstance.Reload(OpenBag.DBName);
			OpenBag.ClearCache();
			return bRet;
		}
		/// <summary>
		/// （主动）缓存数据库中所有数据
		/// </summary>
		public static int CacheAll() {
			// Starts the bulk read from an empty cache and key list.
			OpenBag.ClearCache();
			UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
			UniLua.ILuaState state = db.GetLuaState();
			int cookie = db.GetLuaTop();
			try {
				db.PushDataset(DBName);
				// Each visited entry is turned into an OpenBag, including the needgold handler
				// call inside ReadOne.
				UniLuax.LuaDatabase.LuaTable_iForEach(state, (_L, id) => {
					using (var q = db.CreateQuery(-1)) {
						var data = OpenBag.ReadOne(q, id);
						if (data != null)
							OpenBag.m_idCache.Add(id, data);
					}
				});
			} finally {
				db.SetLuaTop(cookie);
			}
			return OpenBag.m_idCache.Count;
		}
		/// <summary>
		/// 清空缓存（再清空索引），释放内存
		/// </summary>
		public static void ClearCache() {
			OpenBag.m_idCache.Clear();
			OpenBag.m_ids = null;
		}
		public static int Sweep(bool force = false) {
			return 0;
		}
		/// <summary>
		/// 获取所有主键
		/// </summary>
		public static System.Collections.Generic.List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null) {
			if (OpenBag.m_ids == null)
				OpenBag.m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(OpenBag.DBName, sort, pred);
			var ids = OpenBag.m_ids;
			if (sort) {
				int count = OpenBag.m_ids.Count;
				ids = new System.Collections.Generic.List<int>(count);
				for (int i = 0; i < count; ++i)
					ids.Add(OpenBag.m_ids[i]);
				if (pred == null)
					ids.Sort();
				else
					ids.Sort(pred);
			}
			return ids;
		}

		static OpenBag ReadOne(UniLuax.LuaDatabase.Query q, int id) {
			if (q.IsTable()) {
				var data = new OpenBag();
				data.m_id = id;
				data.m_needlevel = q.RawGetInt("needlevel");
				// needgold is not read directly here; the handler held by OpenBagEx fills needType
				// and needNum, and the null check lets the row load without it.
				if (OpenBagEx.onLoadComplexField_needgold != null)
					OpenBagEx.onLoadComplexField_needgold(data, q);
				return data;
			}
			return null;
		}
		/// <summary>
		/// 获取指定 id 的数据
		/// </summary>
		public static OpenBag Get(int id) {
			if (id == 0)
				return null;
			OpenBag data;
			if (OpenBag.m_idCache.TryGetValue(id, out data))
				return data;
			var db = UniLuax.LuaDatabase.sharedInstance;
			// On a miss the row is pushed and read like in the other classes, then cached.
			int index = db.PushDatasetValue(DBName, id);
			var state = db.GetLuaState();
			if (!state.IsTable(index)) {
				state.Remove(index);
				return null;
			}
			using (var q = db.CreateQuery(index)) {
				data = ReadOne(q, id);
			}
			if (data != null)
				OpenBag.m_idCache.Add(id, data);
			return data;
		}

		/// <summary>
		/// Loads "needgold" as an array, and only when it holds exactly two elements does it take
		/// element 0 as needType and element 1 as needNum, e.g. {3, 500} gives needType 3 and
		/// needNum 500. A missing array or any other length leaves both at 0.
		/// </summary>
		public static void onLoadComplexField_needgold(OpenBag data, UniLuax.LuaDatabase.Query q) {
			var t = Dataset.LoadArray("needgold", q);
			if (t != null) {
				int count = t.GetArrayCount();
				if (count == 2) {
					data.m_needType = t.Get<int>(0);
					data.m_needNum = t.Get<int>(1);
				}
			}
		}

	}

	/// <summary>
	/// Holds the needgold loader as a delegate; its backing field is set once, when the type is
	/// initialized, to OpenBag's own loader method.
	/// </summary>
	public class OpenBagEx {
		/// <summary>
		/// Receives the row being built and the query positioned on its Lua table.
		/// </summary>
		public delegate void LoadComplexField(OpenBag data, UniLuax.LuaDatabase.Query q);
		static LoadComplexField OnLoadComplexField_needgold = new LoadComplexField(OpenBag.onLoadComplexField_needgold);
		public static LoadComplexField onLoadComplexField_needgold { get { return OpenBagEx.OnLoadComplexField_needgold; } }
	}


	public class PanelHelp {
		/// <summary>
		/// Dataset name for the Lua database; unlike the other names here it is mixed case.
		/// </summary>
		const string DBName = "PanelHelp";

		
		
		/// <summary>
		/// Keys are strings here, so the key list and cache are string-keyed.
		/// </summary>
		static System.Collections.Generic.List<string> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<string, PanelHelp> m_idCache = new Common.Collections.Generic.Lit.Dictionary<string, PanelHelp>();
		
		static PanelHelp() {
			if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(PanelHelp));
		}

		public string help {
			get { return this.m_help; }
		}
		/// <summary>
		/// Both text fields start as empty strings until ReadOne replaces them.
		/// </summary>
		string m_help = string.Empty;
		public string tesk {
			get { return this.m_tesk; }
		}
		string m_tesk = string.Empty;
		/// <summary>
		/// 数据库名，可传递给Dataset类
		/// </summary>
		public static string DbName { get { return PanelHelp.DBName; } }

		/// <summary>
		/// 缓存数据，索引缓存
		/// </summary>
		public static Common.Collections.Generic.Lit.Dictionary<string, PanelHelp> idCacheData { get { return PanelHelp.m_idCache; } }

		/// <summary>
		/// 数据库预热
		/// </summary>
		public static void Touch() {
		}
		/// <summary>
		/// 确保数据库已加载
		/// </summary>
		public static bool EnsureLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.Load(PanelHelp.DBName);
		}
		/// <summary>
		/// 加载数据库
		/// </summary>
		public static bool Load() {
			return UniLuax.LuaDatabase.sharedInstance.Load(PanelHelp.DBName);
		}
		/// <summary>
		/// 数据库是否已加载？
		/// </summary>
		public static bool IsLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.IsLoaded(PanelHelp.DBName);
		}
		/// <summary>
		/// 卸载数据库
		/// </summary>
		public static bool Unload() {
			return UniLuax.LuaDatabase.sharedInstance.Unload(PanelHelp.DBName);
		}
		/// <summary>
		/// 重加载数据库
		/// </summary>
		public static bool Reload() {
			bool bRet = UniLuax.LuaDatabase.sharedInstance.Reload(PanelHelp.DBName);
			PanelHelp.ClearCache();
			return bRet;
		}
		/// <summary>
		/// （主动）缓存数据库中所有数据
		/// </summary>
		public static int CacheAll() {
			PanelHelp.ClearCache();
			UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
			UniLua.ILuaState state = db.GetLuaState();
			int cookie = db.GetLuaTop();
			try {
				db.PushDataset(DBName);
				// String-keyed counterpart of the integer iteration used in the other CacheAll
				// methods.
				UniLuax.LuaDatabase.LuaTable_sForEach(state, (_L, id) => {
					using (var q = db.CreateQuery(-1)) {
						var data = PanelHelp.ReadOne(q, id);
						if (data != null)
							PanelHelp.m_idCache.Add(id, data);
					}
				});
			} finally {
				db.SetLuaTop(cookie);
			}
			return PanelHelp.m_idCache.Count;
		}
		/// <summary>
		/// 清空缓存（再清空索引），释放内存
		/// </summary>
		public static void ClearCache() {
			PanelHelp.m_idCache.Clear();
			PanelHelp.m_ids = null;
		}
		public static int Sweep(bool force = false) {
			return 0;
		}
		/// <summary>
		/// 获取所有主键
		/// </summary>
		public static System.Collections.Generic.List<string> GetKeys(bool sort = false, System.Comparison<string> pred = null) {
			if (PanelHelp.m_ids == null)
				PanelHelp.m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetSKeys(PanelHelp.DBName, sort, pred, true);
			var ids = PanelHelp.m_ids;
			if (sort) {
				int count = PanelHelp.m_ids.Count;
				ids = new System.Collections.Generic.List<string>(count);
				for (int i = 0; i < count; ++i)
					ids.Add(PanelHelp.m_ids[i]);
				// With no comparison the default string comparer is used, which compares by the
				// current culture.
				if (pred == null)
					ids.Sort();
				else
					ids.Sort(pred);
			}
			return ids;
		}

		static PanelHelp ReadOne(UniLuax.LuaDatabase.Query q, string id) {
			if (q.IsTable()) {
				var data = new PanelHelp();
				// "help" is stored as read, while "tesk" goes through DecodeFromUtf8.
				data.m_help = q.RawGetString("help");
				data.m_tesk = Dataset.DecodeFromUtf8(q.RawGetString("tesk"));
				return data;
			}
			return null;
		}
		/// <summary>
		/// 获取指定 id 的数据
		/// </summary>
		public static PanelHelp Get(string id) {
			// No key is reserved here; every string goes straight to the cache lookup.
			PanelHelp data;
			if (PanelHelp.m_idCache.TryGetValue(id, out data))
				return data;
			var db = UniLuax.LuaDatabase.sharedInstance;
			int index = db.PushDatasetValue(DBName, id);
			var state = db.GetLuaState();
			// A miss removes the pushed value and returns null, as in the integer-keyed classes.
			if (!state.IsTable(index)) {
				state.Remove(index);
				return null;
			}
			using (var q = db.CreateQuery(index)) {
				data = ReadOne(q, id);
			}
			if (data != null)
				PanelHelp.m_idCache.Add(id, data);
			return data;
		}

	}


	public class PartnerAnimation {
		const string DBName = "partner_animation";

		/// <summary>
		/// Key of the row, copied by ReadOne; all, number and profession are read as ints from the
		/// fields of the same names.
		/// </summary>
		int m_id;
		int m_all;
		int m_number;
		/// <summary>
		/// Compared against the career argument by CareerDefaultAniId and CareerNextAniId.
		/// </summary>
		int m_profession;
		
		static System.Collections.Generic.List<int> m_ids = null;
		static Common.Collections.Generic.Lit.Dictionary<int, PartnerAnimation> m_idCache = new Common.Collections.Generic.Lit.Dictionary<int, PartnerAnimation>();
		
		static PartnerAnimation() {
			if (UniLuax.LuaDatabase.sharedInstance.Load(DBName))
				DBLoadedItems.MarkAutoLoaded(DBName, typeof(PartnerAnimation));
		}

		public int id {
			get { return this.m_id; }
		}

		public int all {
			get { return this.m_all; }
		}

		public string anima {
			get { return this.m_anima; }
		}
		string m_anima = string.Empty;
		public int number {
			get { return this.m_number; }
		}

		public int profession {
			get { return this.m_profession; }
		}
		/// <summary>
		/// 数据库名，可传递给Dataset类
		/// </summary>
		public static string DbName { get { return PartnerAnimation.DBName; } }

		/// <summary>
		/// 缓存数据，索引缓存
		/// </summary>
		public static Common.Collections.Generic.Lit.Dictionary<int, PartnerAnimation> idCacheData { get { return PartnerAnimation.m_idCache; } }

		/// <summary>
		/// 数据库预热
		/// </summary>
		public static void Touch() {
		}
		/// <summary>
		/// 确保数据库已加载
		/// </summary>
		public static bool EnsureLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.Load(PartnerAnimation.DBName);
		}
		/// <summary>
		/// 加载数据库
		/// </summary>
		public static bool Load() {
			return UniLuax.LuaDatabase.sharedInstance.Load(PartnerAnimation.DBName);
		}
		/// <summary>
		/// 数据库是否已加载？
		/// </summary>
		public static bool IsLoaded() {
			return UniLuax.LuaDatabase.sharedInstance.IsLoaded(PartnerAnimation.DBName);
		}
		/// <summary>
		/// 卸载数据库
		/// </summary>
		public static bool Unload() {
			return UniLuax.LuaDatabase.sharedInstance.Unload(PartnerAnimation.DBName);
		}
		/// <summary>
		/// 重加载数据库
		/// </summary>
		public static bool Reload() {
			bool bRet = UniLuax.LuaDatabase.sharedInstance.Reload(PartnerAnimation.DBName);
			PartnerAnimation.ClearCache();
			return bRet;
		}
		/// <summary>
		/// （主动）缓存数据库中所有数据
		/// </summary>
		public static int CacheAll() {
			PartnerAnimation.ClearCache();
			UniLuax.LuaDatabase db = UniLuax.LuaDatabase.sharedInstance;
			UniLua.ILuaState state = db.GetLuaState();
			int cookie = db.GetLuaTop();
			try {
				db.PushDataset(DBName);
				// Each integer-keyed entry becomes a PartnerAnimation in the cache.
				UniLuax.LuaDatabase.LuaTable_iForEach(state, (_L, id) => {
					using (var q = db.CreateQuery(-1)) {
						var data = PartnerAnimation.ReadOne(q, id);
						if (data != null)
							PartnerAnimation.m_idCache.Add(id, data);
					}
				});
			} finally {
				db.SetLuaTop(cookie);
			}
			return PartnerAnimation.m_idCache.Count;
		}
		/// <summary>
		/// 清空缓存（再清空索引），释放内存
		/// </summary>
		public static void ClearCache() {
			PartnerAnimation.m_idCache.Clear();
			PartnerAnimation.m_ids = null;
		}
		public static int Sweep(bool force = false) {
			return 0;
		}
		/// <summary>
		/// 获取所有主键
		/// </summary>
		public static System.Collections.Generic.List<int> GetKeys(bool sort = false, System.Comparison<int> pred = null) {
			// The key list is shared by the two career lookups below.
			if (PartnerAnimation.m_ids == null)
				PartnerAnimation.m_ids = UniLuax.LuaDatabase.sharedInstance.GetDatasetIKeys(PartnerAnimation.DBName, sort, pred);
			var ids = PartnerAnimation.m_ids;
			if (sort) {
				int count = PartnerAnimation.m_ids.Count;
				ids = new System.Collections.Generic.List<int>(count);
				for (int i = 0; i < count; ++i)
					ids.Add(PartnerAnimation.m_ids[i]);
				if (pred == null)
					ids.Sort();
				else
					ids.Sort(pred);
			}
			return ids;
		}

		static PartnerAnimation ReadOne(UniLuax.LuaDatabase.Query q, int id) {
			if (q.IsTable()) {
				var data = new PartnerAnimation();
				data.m_id = id;
				data.m_all = q.RawGetInt("all");
				// "anima" is stored as read, without DecodeFromUtf8.
				data.m_anima = q.RawGetString("anima");
				data.m_number = q.RawGetInt("number");
				data.m_profession = q.RawGetInt("profession");
				return data;
			}
			return null;
		}
		/// <summary>
		/// 获取指定 id 的数据
		/// </summary>
		public static PartnerAnimation Get(int id) {
			if (id == 0)
				return null;
			PartnerAnimation data;
			if (PartnerAnimation.m_idCache.TryGetValue(id, out data))
				return data;
			var db = UniLuax.LuaDatabase.sharedInstance;
			int index = db.PushDatasetValue(DBName, id);
			var state = db.GetLuaState();
			if (!state.IsTable(index)) {
				state.Remove(index);
				return null;
			}
			using (var q = db.CreateQuery(index)) {
				data = ReadOne(q, id);
			}
			if (data != null)
				PartnerAnimation.m_idCache.Add(id, data);
			return data;
		}

		/// <summary>
		/// Scans every key in the cached order, loading each row through Get so the scan also fills
		/// the cache, and returns the smallest id whose profession equals career. Rows 3
		/// (profession 1), 7 (profession 2) and 1 (profession 2) give 1 for career 2; with no match
		/// it returns int.MaxValue.
		/// </summary>
		public static int CareerDefaultAniId(int career)
		{
			int num = int.MaxValue;
			System.Collections.Generic.List<int> keys = GetKeys(false, null);
			if (keys != null)
			{
				for (int i = 0; i < keys.Count; i++)
				{
					PartnerAnimation item = Get(keys[i]);
					// Keeping the minimum makes the result independent of key order.
					if (item != null && item.profession == career && item.id < num)
					{
						num = item.id;
					}
				}
			}
			return num;
		}

		/// <summary>
		/// Picks the row after preId for the given career. With keys 1, 2, 5, 8 and professions 2,
		/// 2, 1, 2 and career 2: preId 1 gives row 2. preId 2 finds key 5 of profession 1 and falls
		/// back to the default row, 1. preId 8 is the last key and also gives row 1.
		/// </summary>
		public static PartnerAnimation CareerNextAniId(int career, int preId)
		{
			PartnerAnimation result = null;
			// A sorted copy is requested, so the cached key list keeps its order while keys here
			// are ascending.
			System.Collections.Generic.List<int> keys = GetKeys(true, null);
			if (keys != null)
			{
				// In the ascending list the last key is the largest, so preId there means there is
				// no later row and the career default is used.
				if (preId == keys[keys.Count - 1])
				{
					result = Get(CareerDefaultAniId(career));
				}
				// No key is above the last one, so for that case the loop changes nothing and the
				// default chosen above is returned.
				for (int i = 0; i < keys.Count; i++)
				{
					int num = keys[i];
					// Only the first key greater than preId is examined; the break below ends the
					// loop whether or not its profession matched.
					if (num > preId)
					{
						PartnerAnimation item = Get(num);
						if (item != null && item.profession == career)
						{
							result = item;
						}
					    else
						{
							// A next row of another profession wraps back to this career's lowest
							// id.
							result = Get(CareerDefaultAniId(career));
                        }
						break;
					}
				}
			}
			// Stays null when preId is above every key but is not itself the last key.
			return result;
		}

	}
}
