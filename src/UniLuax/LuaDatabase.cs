/*
 * Keeps Lua data tables loaded from .luac or .lua files inside one global Lua table, and gives C#
 * code ways to load, look up, iterate, walk and serialize them. Loading a dotted name runs the
 * file's chunk and stores the returned table in two places: at the matching nested path under the
 * Database global, and in its "loaded" cache, where it is stamped with a "__name" field. Lookups
 * accept a cached entry only when that stamp matches the requested name. Every C# method works on
 * the stack of the one ILuaState it wraps; many save the stack height and restore it in finally,
 * while the Push* methods leave one value, the found value or nil, at the absolute index they
 * return. Query holds a table through a registry reference and, when disposed, cuts the stack back
 * to the height it recorded, so queries must be disposed newest first. The same load and unload
 * logic is exposed to Lua scripts through the DBLib library registered in the constructor.
 */
#pragma warning disable CS0167
#pragma warning disable CS1717


using UniLua;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UniLuax
{ 
    using UnityEngine;
    using Common;
    using UniLua.Tools;

    public class LuaDatabase
    {
        /// <summary>
        /// Global name under which L_RequireF registers the Load, Unload and UnloadAll functions
        /// built by OpenLib.
        /// </summary>
        public const string LIB_NAME = "DBLib";
        /// <summary>
        /// Name of the global table that holds every dataset at its dotted path and also the cache
        /// table; the constructor replaces any existing value under this name.
        /// </summary>
        public const string ROOT_NAME = "Database";
        /// <summary>
        /// Field of the root table that maps a full dataset name such as "cfg.items" to its table;
        /// IsLoaded, PushDataset and the unload paths all read it.
        /// </summary>
        public const string CACHE_NAME = "loaded";
        /// <summary>
        /// Field stamped with the dataset's own name when it is cached; PushDataset and Unload
        /// reject a table whose stamp differs from the requested name, and the key-listing helpers
        /// skip it by default.
        /// </summary>
        public const string DATASET_KEY_NAME = "__name";

        /// <summary>
        /// The Lua state whose stack every instance method reads and writes; it is set once in the
        /// constructor.
        /// </summary>
        ILuaState L;

        /// <summary>
        /// Functors for the DatabaseTool helpers, created by the properties below on first use and
        /// reused until Dispose clears them.
        /// </summary>
        LuaFunctor __PrintDataset;
        LuaFunctor __WalkDataset_Default;
        LuaFunctor __WalkDataset;
        LuaFunctor __SerializeTable;
        LuaFunctor __SerializeTableToPythonDict;
        LuaFunctor __DeserializeTable;
        LuaFunctor __SetNumberSerializedFormat;

        /// <summary>
        /// Process-wide instance managed by Open and Close; sharedInstance returns null before Open
        /// and after Close.
        /// </summary>
        static LuaDatabase _sharedInstance = null;

        public static string ROOT { get { return FileUtils.DataBaseFile_DB_ROOT; } } 

        /// <summary>
        /// Built on first access from a signature string handed to LuaFunctor, then cached in the
        /// backing field; the other functor properties follow the same pattern.
        /// </summary>
        LuaFunctor _PrintDataset
        {
            get
            {
                if (__PrintDataset == null)
                {
                    __PrintDataset = new LuaFunctor(L, @"void DatabaseTool.PrintDataset(
                                            UniLuax.LuaTinker+Table,
                                            string )");
                }

                return __PrintDataset;
            }
        }

        LuaFunctor _WalkDataset_Default
        {
            get
            {
                if (__WalkDataset_Default == null)
                {
                    __WalkDataset_Default = new LuaFunctor(L, @"bool DatabaseTool.WalkDataset_Default(
                                            UniLuax.LuaTinker+Table,
                                            UniLuax.LuaTinker+Table )");
                }

                return __WalkDataset_Default;
            }
        }

        LuaFunctor _WalkDataset
        {
            get
            {
                if (__WalkDataset == null)
                {
                    __WalkDataset = new LuaFunctor(L, @"bool DatabaseTool.WalkDataset(
                                            UniLuax.LuaTinker+Table,
                                            UniLuax.LuaTinker+Table )");
                }

                return __WalkDataset;
            }
        }

        LuaFunctor _SerializeTable
        {
            get
            {
                if (__SerializeTable == null)
                {
                    __SerializeTable = new LuaFunctor(L, @"string DatabaseTool.SerializeTable(
                                            UniLuax.LuaTinker+Table table,
                                            bool skipnewlines, bool campact )");
                }

                return __SerializeTable;
            }
        }

        LuaFunctor _SerializeTableToPythonDict
        {
            get
            {
                if (__SerializeTableToPythonDict == null)
                {
                    __SerializeTableToPythonDict = new LuaFunctor(L, @"string DatabaseTool.SerializeTableToPythonDict(
                                            UniLuax.LuaTinker+Table table,
                                            bool skipnewlines, bool campact )");
                }

                return __SerializeTableToPythonDict;
            }
        }

        LuaFunctor _DeserializeTable
        {
            get
            {
                if (__DeserializeTable == null)
                {
                    __DeserializeTable = new LuaFunctor(L, @"UniLuax.LuaTable DatabaseTool.DeserializeTable( string table )");
                }

                return __DeserializeTable;
            }
        }

        LuaFunctor _SetNumberSerializedFormat
        {
            get
            {
                if (__SetNumberSerializedFormat == null)
                {
                    __SetNumberSerializedFormat = new LuaFunctor(L, @"void DatabaseTool.SetNumberSerializedFormat( string format )");
                }

                return __SetNumberSerializedFormat;
            }
        }

        /// <summary>
        /// Registers DBLib first and then builds the Database table. Initialize ends with
        /// SetTop(0), so anything already on the stack of _L before construction is discarded,
        /// including what L_RequireF leaves there.
        /// </summary>
        public LuaDatabase(ILuaState _L)
        {
            L = _L;

            L.L_RequireF(LIB_NAME, OpenLib, true);

            Initialize();
        }

        public ILuaState GetLuaState()
        {
            return L;
        }

        /// <summary>
        /// GetLuaTop and SetLuaTop let callers save and restore the stack height around the Push*
        /// methods, which leave their value on the stack.
        /// </summary>
        public int GetLuaTop()
        {
            return L.GetTop();
        }

        public void SetLuaTop(int top)
        {
            L.SetTop(top);
        }

        /// <summary>
        /// Replaces the Database global with a fresh table {__name = "Database", loaded = {}}, so
        /// constructing a second instance on the same state drops every dataset the first one had
        /// loaded.
        /// </summary>
        void Initialize()
        {
            L.NewTable();
            L.SetGlobal(ROOT_NAME);

            L.GetGlobal(ROOT_NAME);
            {
                // Stack here is [Database]; the pushed value sits at -1, so -2 is the root table
                // for both SetField calls.
                L.PushString(ROOT_NAME);
                L.SetField(-2, DATASET_KEY_NAME);

                L.NewTable();
                L.SetField(-2, CACHE_NAME);
            }
            L.Pop(1);

            // Clears the whole stack, not just the values this method pushed.
            L.SetTop(0);
        }

        public static LuaDatabase sharedInstance
        {
            get
            {
                return _sharedInstance;
            }
        }

        /// <summary>
        /// Does nothing when an instance already exists, so repeated calls keep the first instance
        /// and its loaded datasets; a new instance is bound to the main Lua thread from LuaTasker.
        /// </summary>
        public static void Open()
        {
            if (_sharedInstance != null)
            {
                return;
            }

            _sharedInstance = new LuaDatabase(LuaTasker.GetLuaMainThread());
        }

        /// <summary>
        /// Drops the cached functors and the shared reference; datasets stay in the Lua state,
        /// because nothing here unloads them.
        /// </summary>
        public static void Close()
        {
            if (_sharedInstance != null)
            {
                _sharedInstance.Dispose();
                _sharedInstance = null;
            }
        }

        /// <summary>
        /// Acts on the shared instance rather than on this; it is only called from Close, where the
        /// two are the same object.
        /// </summary>
        void Dispose()
        {
            if (_sharedInstance != null)
            {
                _sharedInstance.__PrintDataset = null;
                _sharedInstance.__WalkDataset_Default = null;
                _sharedInstance.__WalkDataset = null;
                _sharedInstance.__SerializeTable = null;
                _sharedInstance.__DeserializeTable = null;
                _sharedInstance.__SetNumberSerializedFormat = null;

                _sharedInstance = null;
            }
        }

        /// <summary>
        /// Wraps the value at tableIndex. The Query constructor removes that slot from the stack
        /// whether or not it holds a table, so the caller hands the slot over.
        /// </summary>
        public Query CreateQuery(int tableIndex)
        {
            return new Query(L, tableIndex);
        }

        /// <summary>
        /// Pushes an environment table and evaluates "return Database.&lt;cmd&gt;" with it; for
        /// example, cmd "cfg.items" yields Database.cfg.items. On success the environment table
        /// stays on the stack until the query is disposed, and a table result sits above it.
        /// </summary>
        public Query CreateQuery(string cmd)
        {
            var top = L.GetTop();
            CreateEnvTable(L);
            var envTableIndex = L.GetTop();

            try
            {
                var q = new LuaDatabase.Query(L, cmd, envTableIndex);
                return q;
            }
            catch (System.Exception ex)
            {
                // On a thrown exception the stack is cut back to its height before the environment
                // table was pushed and null is returned, so callers must check for null.
                L.SetTop(top);
                UniLua.Tools.ULDebug.Log(ex.ToString());
            }
            return null;
        }

        public List<T> GetTableIValues<T>(string cmd)
        {
            List<T> outlist = new List<T>();

            using (var q = CreateQuery(cmd))
            {
                // Construction pushes the queried table, so -1 here is that table.
                if (q != null && L.IsTable(-1))
                {
                    // RawLen gives the array length; for example, {10, 20, 30} gives 3, and the
                    // loop yields three items converted to T.
                    var dist = L.RawLen(-1);

                    for (var i = 1; i <= dist; ++i)
                    {
                        // Each RawGetI pushes one value that Pop<T> must consume, so that -1 still
                        // refers to the table on the next pass.
                        L.RawGetI(-1, i);
                        var val = LuaTinker.Pop<T>(L, default(T));
                        outlist.Add(val);
                    }
                }
            }

            return outlist;
        }

        /// <summary>
        /// Collects the string keys of the query's table in Next order, which is unspecified, hence
        /// the optional sort. For example, {__name = "x", b = 1, a = 2, [3] = 0} gives ["a", "b"]
        /// when sorted with skipMetaKey left true. The query is disposed here, so callers pass
        /// ownership; a null query yields an empty list.
        /// </summary>
        List<string> _GetTableSKeys(Query q, bool sort = false, System.Comparison<string> pred = null, bool skipMetaKey = true)
        {
            List<string> outlist = new List<string>();

            using (q)
            {
                if (q != null && L.IsTable(-1))
                {
                    L.PushNil();  // first key  
                    // Inside the loop the stack is [table, key, value]. The key at -2 must stay
                    // unchanged for the next Next call, so it is only read with ToString after its
                    // type has been checked as string.
                    while (L.Next(-2))
                    {
                        if (L.Type(-2) == LuaType.LUA_TSTRING)
                        {
                            var key = L.ToString(-2);
                            if (!skipMetaKey || key != DATASET_KEY_NAME)
                            {
                                outlist.Add(key);
                            }
                        }
                        L.Pop(1);  // remove  'value'; keeps 'key' for next iteration  
                    }
                    // Once Next returns false it has already popped the last key, so this pops the
                    // table that Validate pushed; Dispose then restores the recorded height
                    // anyway.
                    L.Pop(1);  // remove   
                }
            }

            if (sort)
            {
                if (pred == null)
                {
                    outlist.Sort();
                }
                else
                {
                    outlist.Sort(pred);
                }
            }

            return outlist;
        }

        /// <summary>
        /// cmd is relative to the Database global, as in CreateQuery(string).
        /// </summary>
        public List<string> GetTableSKeys(string cmd, bool sort = false, System.Comparison<string> pred = null, bool skipMetaKey = true)
        {
            var q = CreateQuery(cmd);
            return _GetTableSKeys(q, sort, pred, skipMetaKey);
        }

        /// <summary>
        /// PushDataset leaves the table or nil at its returned index, and the int overload of
        /// CreateQuery takes that slot over; an unloaded name gives an empty list.
        /// </summary>
        public List<string> GetDatasetSKeys(string name, bool sort = false, System.Comparison<string> pred = null, bool skipMetaKey = true)
        {
            var q = CreateQuery(PushDataset(name));
            return _GetTableSKeys(q, sort, pred, skipMetaKey);
        }

        /// <summary>
        /// Same traversal as _GetTableSKeys, but numeric keys are kept as doubles, so a key of 1.5
        /// is listed next to 1 and 2; there is no meta key to skip, because __name is a string.
        /// </summary>
        List<double> _GetTableNKeys(Query q, bool sort = false, System.Comparison<double> pred = null)
        {
            List<double> outlist = new List<double>();

            using (q)
            {
                if (q != null && L.IsTable(-1))
                {
                    L.PushNil();  // first key  
                    while (L.Next(-2))
                    {
                        if (L.Type(-2) == LuaType.LUA_TNUMBER)
                        {
                            var key = L.ToNumber(-2);
                            outlist.Add(key);
                        }
                        L.Pop(1);  // remove  'value'; keeps 'key' for next iteration  
                    }
                    L.Pop(1);  // remove   
                }
            }

            if (sort)
            {
                if (pred == null)
                {
                    outlist.Sort();
                }
                else
                {
                    outlist.Sort(pred);
                }
            }

            return outlist;
        }

        /// <summary>
        /// The finally block puts the stack back to the caller's height, whatever CreateQuery and
        /// the query left behind.
        /// </summary>
        public List<double> GetTableNKeys(string cmd, bool sort = false, System.Comparison<double> pred = null)
        {
            var top = L.GetTop();
            try
            {
                var outlist = new List<double>();

                var q = CreateQuery(cmd);
                return  _GetTableNKeys(q, sort, pred);
            }
            finally
            {
                L.SetTop(top);
            }
        }

        public List<double> GetDatasetNKeys(string name, bool sort = false, System.Comparison<double> pred = null)
        {
            var top = L.GetTop();
            try
            {
                var q = CreateQuery(PushDataset(name));
                return _GetTableNKeys(q, sort, pred);
            }
            finally
            {
                L.SetTop(top);
            }
        }

        /// <summary>
        /// Keeps only numeric keys with no fractional part, found by comparing each key with its
        /// floor before the cast to int; for example, keys 1, 2.0 and 2.5 give [1, 2].
        /// </summary>
        public List<int> _GetTableIKeys(Query q, bool sort = false, System.Comparison<int> pred = null)
        {
            List<int> outlist = new List<int>();

            using (q)
            {
                if (q != null && L.IsTable(-1))
                {
                    L.PushNil();  // first key  
                    while (L.Next(-2))
                    {
                        if (L.Type(-2) == LuaType.LUA_TNUMBER)
                        {
                            var key = L.ToNumber(-2);
                            var floor = System.Math.Floor(key);
                            if (key - floor == 0.0)
                            {
                                int i = (int)floor;
                                outlist.Add(i);
                            }
                        }
                        L.Pop(1);  // remove  'value'; keeps 'key' for next iteration  
                    }
                    L.Pop(1);  // remove   
                }
            }

            if (sort)
            {
                if (pred == null)
                {
                    outlist.Sort();
                }
                else
                {
                    outlist.Sort(pred);
                }
            }

            return outlist;
        }

        /// <summary>
        /// cmd is relative to Database; the returned ints come only from keys whose fractional part
        /// is zero.
        /// </summary>
        public List<int> GetTableIKeys(string cmd, bool sort = false, System.Comparison<int> pred = null)
        {
            var q = CreateQuery(cmd);
            return _GetTableIKeys(q, sort, pred);
        }

        public List<int> GetDatasetIKeys(string name, bool sort = false, System.Comparison<int> pred = null)
        {
            var top = L.GetTop();
            try
            {
                var q = CreateQuery(PushDataset(name));
                return _GetTableIKeys(q, sort, pred);
            }
            finally
            {
                L.SetTop(top); 
            }
        }

        /// <summary>
        /// Iterates the table at -1 and calls loopBody with each string key except __name; during
        /// each call the key is at -2 and its value at -1. The table itself is popped at the end,
        /// so the caller loses it; the return value only says whether -1 held a table.
        /// </summary>
        public static bool LuaTable_sForEach(ILuaState L, System.Action<ILuaState, string> loopBody)
        {
            if (L.IsTable(-1))
            {
                L.PushNil();  // first key  
                while (L.Next(-2))
                {
                    if (L.Type(-2) == LuaType.LUA_TSTRING)
                    {
                        var key = L.ToString(-2);
                        if (key != DATASET_KEY_NAME)
                        {
                            // The body may push values; restoring this height drops them so the
                            // key is back at -2 for Next. The body must not pop below this height,
                            // since SetTop would then pad with nil instead of restoring the key.
                            var top = L.GetTop();
                            try
                            {
                                loopBody(L, key);
                            }
                            finally
                            {
                                L.SetTop(top);
                            }
                        }
                    }
                    L.Pop(1);  // remove  'value'; keeps 'key' for next iteration  
                }
                L.Pop(1);  // remove   
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same contract as LuaTable_sForEach, but it visits only numeric keys with a zero
        /// fractional part and passes them as int; for example, keys 3.0 and 3.5 call loopBody
        /// once, with 3.
        /// </summary>
        public static bool LuaTable_iForEach(ILuaState L, System.Action<ILuaState, int> loopBody)
        {
            if (L.IsTable(-1))
            {
                L.PushNil();  // first key  
                while (L.Next(-2))
                {
                    if (L.Type(-2) == LuaType.LUA_TNUMBER)
                    {
                        var key = L.ToNumber(-2);
                        var floor = System.Math.Floor(key);
                        if (key - floor == 0.0)
                        {
                            int i = (int)floor;
                            var top = L.GetTop();
                            try
                            {
                                loopBody(L, i);
                            }
                            finally
                            {
                                L.SetTop(top);
                            }
                        }
                    }
                    L.Pop(1);  // remove  'value'; keeps 'key' for next iteration  
                }
                L.Pop(1);  // remove   
                return true;
            }

            return false;
        }

        /// <summary>
        /// Visits every numeric key as a double, integral or not; string keys are skipped, so
        /// __name never reaches the body.
        /// </summary>
        public static bool LuaTable_dForEach(ILuaState L, System.Action<ILuaState, double> loopBody)
        {
            if (L.IsTable(-1))
            {
                L.PushNil();  // first key  
                while (L.Next(-2))
                {
                    if (L.Type(-2) == LuaType.LUA_TNUMBER)
                    {
                        var key = L.ToNumber(-2);
                        var top = L.GetTop();
                        try
                        {
                            loopBody(L, key);
                        }
                        finally
                        {
                            L.SetTop(top);
                        }
                    }
                    L.Pop(1);  // remove  'value'; keeps 'key' for next iteration  
                }
                L.Pop(1);  // remove   
                return true;
            }

            return false;
        }

        public bool IsLoaded(string name)
        {
            return IsLoaded(L, name);
        }

        /// <summary>
        /// Expects the current table at -1 and replaces it with t[key] when that value isn't nil.
        /// On nil it leaves [table, nil] and doesn't touch tableFound, so the caller's height check
        /// in finally rejects the result. GetTable can run an __index metamethod, unlike RawGet.
        /// </summary>
        void _GetTableValue(int key, int top, ref bool tableFound)
        {
            L.PushInteger(key);
            L.GetTable(-2);
            if (!L.IsNil(-1))
            {
                L.Remove(-2);
                tableFound = true;
            }
        }

        /// <summary>
        /// String-key form of the overload above, with the same stack contract.
        /// </summary>
        void _GetTableValue(string key, int top, ref bool tableFound)
        {
            L.PushString(key);
            L.GetTable(-2);
            if (!L.IsNil(-1))
            {
                L.Remove(-2);
                tableFound = true;
            }
        }

        /// <summary>
        /// Pushes Database.loaded[name][key] or nil and returns its absolute index; the caller owns
        /// that slot and can drop it with SetLuaTop.
        /// </summary>
        public int PushDatasetValue(string name, int key)
        {
            return _PushDatasetValue(name, key);
        }

        /// <summary>
        /// A null or empty key returns 0 and pushes nothing; every other outcome pushes exactly one
        /// value.
        /// </summary>
        public int PushDatasetValue(string name, string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return 0;
            }

            return _PushDatasetValue(name, 0, key);
        }

        /// <summary>
        /// Pushes exactly one value, the dataset table or nil, and returns its absolute index, top
        /// + 1. The table counts only if Database.loaded[name] is a table whose __name equals name,
        /// so a table cached under one name but stamped with another is rejected.
        /// </summary>
        public int PushDataset(string name)
        {
            bool tableFound = false;
            var top = L.GetTop();
            try
            {
                // Trace on success: [Database] -> [Database, loaded] -> [loaded] -> [loaded, ds]
                // -> [ds] -> [ds, __name] -> [ds]. Each Remove keeps only the newest useful value,
                // so a success ends exactly one slot above top.
                L.GetGlobal(ROOT_NAME);
                if (L.IsTable(-1))
                {
                    L.GetField(-1, CACHE_NAME);
                    if (L.IsTable(-1))
                    {
                        L.Remove(-2);

                        L.GetField(-1, name);
                        if (L.IsTable(-1))
                        {
                            L.Remove(-2);

                            L.GetField(-1, DATASET_KEY_NAME);
                            var n = L.ToString(-1);
                            if (n == name)
                            {
                                L.Remove(-1);
                                tableFound = true;
                            }
                        }
                    }
                }
            }
            finally
            {
                // tableFound alone is not enough: the stack must also be exactly one above the
                // entry height, and any other shape is replaced by a single nil.
                tableFound = tableFound && L.GetTop() == top + 1;
                if (!tableFound)
                {
                    L.SetTop(top);
                    L.PushNil();
                }
            }

            return top + 1;
        }

        /// <summary>
        /// Starts from the dataset table as PushDataset does, then indexes it by each path element
        /// in turn; for example, ("items", "sword", 2) pushes Database.loaded.items.sword[2].
        /// Elements must be strings or boxed ints. A null or empty path pushes nil, because only a
        /// successful step sets tableFound.
        /// </summary>
        int _PushDatasetValueXPath(string name, object[] path)
        {
            bool tableFound = false;
            var top = L.GetTop();
            try
            {
                L.GetGlobal(ROOT_NAME);
                if (L.IsTable(-1))
                {
                    L.GetField(-1, CACHE_NAME);
                    if (L.IsTable(-1))
                    {
                        L.Remove(-2);

                        L.GetField(-1, name);
                        if (L.IsTable(-1))
                        {
                            L.Remove(-2);

                            L.GetField(-1, DATASET_KEY_NAME);
                            var n = L.ToString(-1);
                            if (n == name)
                            {
                                L.Remove(-1);

                                if (path != null)
                                {
                                    for (var i = 0; i < path.Length; ++i)
                                    {
                                        var key = path[i];
                                        // A null element ends the walk; the value reached by the
                                        // earlier steps, if any, becomes the result.
                                        if (key == null)
                                        {
                                            break;
                                        }

                                        string skey = null;
                                        int ikey = 0;
                                        try
                                        {
                                            if (key is System.String)
                                            {
                                                skey = (System.String)key;
                                            }
                                            else
                                            {
                                                // Unboxing needs an exact int; a boxed long, double
                                                // or any other type throws here, and the catch below
                                                // swallows it, leaving tableFound as it was.
                                                ikey = (int)key;
                                            }

                                            // An empty string also takes the int branch, so it
                                            // looks up key 0.
                                            if (string.IsNullOrEmpty(skey))
                                            {
                                                _GetTableValue(ikey, top, ref tableFound);
                                            }
                                            else
                                            {
                                                _GetTableValue(skey, top, ref tableFound);
                                            }
                                        }
                                        catch (System.Exception)
                                        {
                                        }

                                        if (!tableFound)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // A step that finds nil leaves [parent, nil] while tableFound may still be true
                // from an earlier step, so the exact height check is what turns a partly walked
                // path into a single nil.
                tableFound = tableFound && L.GetTop() == top + 1;
                if (!tableFound)
                {
                    L.SetTop(top);
                    L.PushNil();
                }
            }

            return top + 1;
        }

        /// <summary>
        /// Single-key form of the path walk: the string key is used when it is non-empty, otherwise
        /// the int key, and the result is one pushed value at top + 1.
        /// </summary>
        int _PushDatasetValue(string name, int key, string skey = null)
        {
            bool tableFound = false;
            var top = L.GetTop();
            try
            {
                L.GetGlobal(ROOT_NAME);
                if (L.IsTable(-1))
                {
                    L.GetField(-1, CACHE_NAME);
                    if (L.IsTable(-1))
                    {
                        L.Remove(-2);

                        L.GetField(-1, name);
                        if (L.IsTable(-1))
                        {
                            L.Remove(-2);

                            L.GetField(-1, DATASET_KEY_NAME);
                            var n = L.ToString(-1);
                            if (n == name)
                            {
                                L.Remove(-1);
                                if (string.IsNullOrEmpty(skey))
                                {
                                    _GetTableValue(key, top, ref tableFound);
                                }
                                else
                                {
                                    _GetTableValue(skey, top, ref tableFound);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                tableFound = tableFound && L.GetTop() == top + 1;
                if (!tableFound)
                {
                    L.SetTop(top);
                    L.PushNil();
                }
            }

            return top + 1;
        }

        public List<string> GetAllLoadedDatasetNames()
        {
            return GetAllLoadedDatasetNames(L);
        }

        /// <summary>
        /// Loads a dataset once and leaves the stack as it found it. For "cfg.items", LoadDataset
        /// reads cfg&lt;sep&gt;items.luac or .lua, where &lt;sep&gt; is the platform directory
        /// separator, and the chunk is run. If it returns a table, that table is stored at
        /// Database.cfg.items and at Database.loaded["cfg.items"]. Any other outcome, including an
        /// exception raised through L_Error, returns false.
        /// </summary>
        public bool Load(string name)
        {
            if (IsLoaded(name))
            {
                return true;
            }

            var top = L.GetTop();
            try
            {
                // Error handler for PCall; its absolute index is taken before the chunk is pushed
                // above it.
                L.PushCSharpClosure(LuaTinker.OnError, 0);
                var errfunc = L.GetTop();

                LoadDataset(L, name);
                if (L.IsFunction(-1))
                {
                    if (L.PCall(0, 1, errfunc) == ThreadStatus.LUA_OK)
                    {
                        if (L.IsTable(-1))
                        {
                            var resultIndex = L.GetTop();

                            var namespaces = GetDatasetTableList(name);
                            // Walks or creates every table except the one for the last segment, so
                            // -1 is the parent: Database.cfg for "cfg.items", or Database itself
                            // for a name without dots.
                            PushNamespaceTable(L, namespaces, namespaces.Length - 1);
                            if (L.IsTable(-1))
                            {
                                L.PushValue(resultIndex);
                                L.SetField(-2, namespaces[namespaces.Length - 1]);
                            }

                            // resultIndex is absolute, which CacheLoadedDataset needs, because it
                            // pushes more values before using it.
                            CacheLoadedDataset(L, name, resultIndex);
                            return true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LuaTinker.LogError("Database: load dataset failed: \"{0}:{1}\"", name, ex.ToString());
            }
            finally
            {
                L.SetTop(top);
            }

            return false;
        }

        /// <summary>
        /// Unload's result is ignored, so a name that wasn't loaded is simply loaded.
        /// </summary>
        public bool Reload(string name)
        {
            Unload(name);
            return Load(name);
        }

        public bool Unload(string name)
        {
            return Unload(L, name);
        }

        public bool UnloadAll()
        {
            return UnloadAll(L);
        }

        /// <summary>
        /// Pop&lt;T&gt; is given default(T) as its fallback, which covers the nil pushed for a
        /// missing path; the one pushed value must be consumed by Pop&lt;T&gt; for the stack to
        /// stay level.
        /// </summary>
        public T QueryValue<T>(string dataset, params object[] xpath)
        {
            _PushDatasetValueXPath(dataset, xpath);
            return LuaTinker.Pop<T>(L, default(T));
        }

        /// <summary>
        /// Evaluates "return " + cmd in a fresh environment; for example, cmd
        /// "Database.cfg.items.sword" returns that field, and other globals are readable through
        /// the environment's fallback to globals. The finally restores the height, whatever
        /// DoString left.
        /// </summary>
        public T QueryValue<T>(string cmd)
        {
            var top = L.GetTop();
            try
            {
                string code = string.Format("return {0}", cmd);
                int rn = DoString(code, 1);
                if (rn > 0)
                {
                    return LuaTinker.Pop<T>(L, default(T));
                }
                else
                {
                    return default(T);
                }
            }
            finally
            {
                L.SetTop(top);
            }
        }

        /// <summary>
        /// Runs code as given, so it must contain its own return statement to yield a value;
        /// otherwise DoString reports zero results and default(T) comes back.
        /// </summary>
        public T QueryStringValue<T>(string code)
        {
            var top = L.GetTop();
            try
            {
                int rn = DoString(code, 1);
                if (rn > 0)
                {
                    return LuaTinker.Pop<T>(L, default(T));
                }
                else
                {
                    return default(T);
                }
            }
            finally
            {
                L.SetTop(top);
            }
        }

        /// <summary>
        /// Like QueryValue(cmd), but it reports success: true only when the expression produced at
        /// least one result, and any exception becomes false with default(T).
        /// </summary>
        public bool TryGetValue<T>(string cmd, out T value)
        {
            try
            {
                string code = string.Format("return {0}", cmd);
                int rn = DoString(code, 1);
                if (rn > 0)
                {
                    value = LuaTinker.Pop<T>(L, default(T));
                    return true;
                }
                else
                {
                    value = default(T);
                }
            }
            catch (System.Exception)
            {
                value = default(T);
            }

            return false;
        }

        /// <summary>
        /// The functor is checked through its bool conversion before use; when that check fails,
        /// nothing happens.
        /// </summary>
        public void PrintDataset(LuaTinker.Table table)
        {
            if (_PrintDataset)
            {
                _PrintDataset.Invoke<LuaTinker.Table>(table);
            }
        }

        /// <summary>
        /// visitor may be null here, unlike in the two-table WalkDataset overload; the result is
        /// false when the functor check fails or table is null.
        /// </summary>
        public bool WalkDataset_Default(LuaTinker.Table table, LuaTinker.Table visitor = null)
        {
            if (_WalkDataset_Default && table != null)
            {
                return _WalkDataset_Default.RInvoke<bool, LuaTinker.Table, LuaTinker.Table>(table, visitor);
            }

            return false;
        }

        /// <summary>
        /// C# closure behind each VisitDataset callback; upvalue 1 is a light userdata holding the
        /// user's Delegate. When that delegate takes exactly two parameters, Lua arguments 1 and 2
        /// are converted to its parameter types and it is invoked dynamically. The single pushed
        /// result is its return value when that is a bool, and false in every other case, including
        /// a missing delegate.
        /// </summary>
        private static int _DoVisit(ILuaState L)
        {
            var fn = L.ToUserData(L.UpvalueIndex(1)) as System.Delegate;
            if (fn != null)
            {
                ParameterInfo[] parameters = fn.Method.GetParameters();
                System.Object ret = null;
                if (parameters.Length == 2)
                {
                    ret = fn.DynamicInvoke(new object[] {
                        LuaTinker.ReadObjectAsType(L, parameters[0].ParameterType, 1),
                        LuaTinker.ReadObjectAsType(L, parameters[1].ParameterType, 2),
                    });
                }
                L.PushBoolean(ret != null && ret.GetType() == typeof(bool) ? (bool)ret : false);
            }
            else
            {
                L.PushBoolean(false);
            }

            return 1;
        }

        public bool WalkDataset(LuaTinker.Table table, LuaTinker.Table visitor)
        {
            if (_WalkDataset && table != null && visitor != null)
            {
                return _WalkDataset.RInvoke<bool, LuaTinker.Table, LuaTinker.Table>(table, visitor);
            }

            return false;
        }

        /// <summary>
        /// Builds the visitor table for DatabaseTool.WalkDataset: a recursive flag plus any of
        /// iVisit, nVisit, sVisit and xVisit, each a C# closure with no upvalues. Null callbacks
        /// are left out of the table.
        /// </summary>
        public bool WalkDataset(
            LuaTinker.Table table,
            CSharpFunctionDelegate _iVisit = null,
            CSharpFunctionDelegate _nVisit = null,
            CSharpFunctionDelegate _sVisit = null,
            CSharpFunctionDelegate _xVisit = null,
            bool recursive = true)
        {
            if (_WalkDataset && table != null)
            {
                LuaTinker.Table visitor = new LuaTinker.Table(L);
                visitor.Set("recursive", recursive);
                // visitor.index is used as the table's stack slot for the SetField calls below;
                // each push-and-SetField pair leaves the stack height unchanged.
                var visitorIndex = visitor.index;

                if (_iVisit != null)
                {
                    L.PushCSharpClosure(_iVisit, 0);
                    L.SetField(visitorIndex, "iVisit");
                }

                if (_nVisit != null)
                {
                    L.PushCSharpClosure(_nVisit, 0);
                    L.SetField(visitorIndex, "nVisit");
                }

                if (_sVisit != null)
                {
                    L.PushCSharpClosure(_sVisit, 0);
                    L.SetField(visitorIndex, "sVisit");
                }

                if (_xVisit != null)
                {
                    L.PushCSharpClosure(_xVisit, 0);
                    L.SetField(visitorIndex, "xVisit");
                }

                return _WalkDataset.RInvoke<bool, LuaTinker.Table, LuaTinker.Table>(table, visitor);
            }

            return false;
        }

        /// <summary>
        /// Same visitor layout as WalkDataset, but each callback may be any Delegate. It is pushed
        /// as light userdata and captured as upvalue 1 of a _DoVisit closure, which adapts the Lua
        /// call to it. A delegate without two parameters or without a bool return makes its
        /// callback answer false.
        /// </summary>
        public bool VisitDataset(
            LuaTinker.Table table,
            System.Delegate _iVisit = null,
            System.Delegate _nVisit = null,
            System.Delegate _sVisit = null,
            System.Delegate _xVisit = null,
            bool recursive = true)
        {
            if (_WalkDataset && table != null)
            {
                LuaTinker.Table visitor = new LuaTinker.Table(L);
                visitor.Set("recursive", recursive);
                var visitorIndex = visitor.index;

                if (_iVisit != null)
                {
                    L.PushLightUserData(_iVisit);
                    L.PushCSharpClosure(_DoVisit, 1);
                    L.SetField(visitorIndex, "iVisit");
                }

                if (_nVisit != null)
                {
                    L.PushLightUserData(_nVisit);
                    L.PushCSharpClosure(_DoVisit, 1);
                    L.SetField(visitorIndex, "nVisit");
                }

                if (_sVisit != null)
                {
                    L.PushLightUserData(_sVisit);
                    L.PushCSharpClosure(_DoVisit, 1);
                    L.SetField(visitorIndex, "sVisit");
                }

                if (_xVisit != null)
                {
                    L.PushLightUserData(_xVisit);
                    L.PushCSharpClosure(_DoVisit, 1);
                    L.SetField(visitorIndex, "xVisit");
                }
                return _WalkDataset.RInvoke<bool, LuaTinker.Table, LuaTinker.Table>(table, visitor);
            }

            return false;
        }

        /// <summary>
        /// Never returns null: a missing functor, a null table or a null result all give an empty
        /// string; skipnewlines and campact are passed straight to DatabaseTool.SerializeTable.
        /// </summary>
        public string SerializeTable(LuaTinker.Table table, bool skipnewlines = false, bool campact = false)
        {
            var _S = _SerializeTable;
            var serializedText = string.Empty;

            if (_S != null && table != null)
            {
                serializedText = _S.RInvoke<string, LuaTinker.Table, bool, bool>(table, skipnewlines, campact);
            }

            serializedText = serializedText == null ? string.Empty : serializedText;

            return serializedText;
        }

        /// <summary>
        /// Returns null when the text is null or the functor is missing; otherwise it returns
        /// whatever DatabaseTool.DeserializeTable gives back.
        /// </summary>
        public LuaTable DeserializeTable(string table)
        {
            var functor = _DeserializeTable;

            LuaTable outtable = null;

            if (functor != null && table != null)
            {
                outtable = functor.RInvoke<LuaTable, string>(table);
            }

            return outtable;
        }

        /// <summary>
        /// A null format is ignored rather than passed to Lua.
        /// </summary>
        public void SetNumberSerializedFormat(string format)
        {
            var functor = _SetNumberSerializedFormat;
            if (functor != null && format != null)
            {
                functor.Invoke(format);
            }
        }

        /// <summary>
        /// Compiles and runs cmd under an error handler and leaves all of its results on the stack,
        /// starting right above the caller's height; it returns how many there are. For example,
        /// "return 1, 2" leaves 1 and 2 and returns 2. On a load or runtime error the stack is
        /// restored and 0 comes back. With newEnv the chunk gets a fresh environment, so reads fall
        /// back to globals while assignments stay in that table.
        /// </summary>
        public int DoString(string cmd, int rvalNum = -1, bool newEnv = true)
        {
            var top = L.GetTop();
            var rcount = 0;
            try
            {
                L.PushCSharpClosure(LuaTinker.OnError, 0);
                var errfunc = L.GetTop();

                if (L.L_LoadString(cmd) == ThreadStatus.LUA_OK)
                {
                    var loadrt = L.Type(-1);
                    if (L.IsFunction(-1))
                    {
                        var envTable_index = 0;
                        if (newEnv)
                        {
                            // SetUpvalue pops the environment table and installs it as the chunk's
                            // first upvalue, which for a loaded main chunk is its environment.
                            CreateEnvTable(L);

                            envTable_index = L.GetTop();
                            L.SetUpvalue(-2, 1);
                        }

                        // Height with the chunk on top; after PCall the results start at this
                        // slot, so ntop - stackSize + 1 counts them.
                        var stackSize = L.GetTop();

                        if (L.PCall(0, -1, errfunc) == ThreadStatus.LUA_OK)
                        {
                            var ntop = L.GetTop();
                            var rnum = ntop - stackSize + 1;

                            // The stack is [caller..., errfunc, results...], so this loop runs
                            // once and removes the error handler between the caller's top and the
                            // results.
                            for (var i = top + 1; i <= ntop - rnum; ++i)
                            {
                                L.Remove(top + 1);
                            }

                            // Moving top past the results makes the finally keep them instead of
                            // discarding them.
                            top += rnum;

                            if (rvalNum < 0)
                            {
                                rcount = rnum;
                            }
                            else
                            {
                                rcount = rvalNum;
                            }

                            return rnum;
                        }
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }

            return rcount;
        }

        /// <summary>
        /// Resolves a dataset path to a readable file. A name already ending in .luac, in any case,
        /// is returned unchecked with fromBin true. Otherwise name.luac is preferred over name.lua;
        /// for example, "cfg/items" gives "cfg/items.luac" when that is readable. When neither is
        /// readable the result is empty, with fromBin false. Names coming from LoadDataset have no
        /// dots left, so the first case only applies to direct callers.
        /// </summary>
        public static string FixSourceFileName(string fileName, out bool fromBin)
        {
            // case: direct indicate is bin file
            int lastDot = fileName.LastIndexOf('.');
            if (lastDot != -1)
            {
                var suffix = fileName.Substring(lastDot + 1);
                if (suffix.Equals("luac", StringComparison.CurrentCultureIgnoreCase))
                {
                    fromBin = true;
                    return fileName;
                }
            }

            var sb = StringUtils.newStringBuilder;
            sb.Append(fileName);
            fromBin = true;

            // case: compiled file has highest priority
            sb.Append(".luac");
            var filename = sb.ToString();
            if (!DataBaseFile.Readable(filename))
            {
                sb.Length = 0;
                sb.Append(fileName);
                fromBin = false;

                // case: lua file has lowest priority
                sb.Append(".lua");
                filename = sb.ToString();
                if (!DataBaseFile.Readable(filename))
                {
                    return string.Empty;
                }
            }

            return filename;
        }

        /// <summary>
        /// Turns a dotted name into a path, for example "cfg.items" into cfg, the directory
        /// separator, then items, and pushes the compiled chunk of the file FixSourceFileName
        /// picks. A non-OK status is raised as a Lua error through L_Error, which Load and _Load
        /// call inside their try blocks.
        /// </summary>
        static int LoadDataset(ILuaState L, string filename)
        {
            filename = filename.Replace('.', System.IO.Path.DirectorySeparatorChar);

            // -------------- BEGIN LUA SOURCE FILE SEARCH ----------------------
            bool fromBin;
            var procFilename = FixSourceFileName(filename, out fromBin);
            var ret = fromBin ?
                            LoadBinDBFileX(L, procFilename) :
                            LoadDBFileX(L, procFilename);

            // -------------- END LUA SOURCE FILE SEARCH ----------------------

            if (ret != ThreadStatus.LUA_OK)
            {
                L.L_Error("error loading module {0} from file {1} :\n\t{2}",
                        L.ToString(1), filename, L.ToString(-1));
            }

            return 1;  // module is already on top
        }

        /// <summary>
        /// Stores the table at datasetIndex, which must be an absolute index, as
        /// Database.loaded[name] and stamps its __name with name. An existing entry is kept as it
        /// is and the new table is left unstamped, yet true is still returned. False means the
        /// value isn't a table or Database isn't a table.
        /// </summary>
        static bool CacheLoadedDataset(ILuaState L, string name, int datasetIndex)
        {
            if (!L.IsTable(datasetIndex))
            {
                return false;
            }

            L.GetGlobal(ROOT_NAME);
            if (!L.IsTable(-1))
            {
                L.Pop(1);
                return false;
            }

            // L_GetSubTable creates the cache table if it is missing; the stack is now [Database,
            // loaded, loaded[name]].
            L.L_GetSubTable(-1, CACHE_NAME);
            L.GetField(-1, name);
            if (L.IsNil(-1))
            {
                L.PushValue(datasetIndex);
                // With the copy pushed, -3 is the cache table.
                L.SetField(-3, name);

                L.PushString(name);
                L.SetField(datasetIndex, DATASET_KEY_NAME);

                var tbl = L.ToObject(datasetIndex) as UniLua.LuaTable;
                if (tbl != null)
                {
                    tbl.TrimExcess();
                }
            }
            // Pops Database, the cache table and the looked-up entry, leaving the stack as it was
            // on entry.
            L.Pop(3);

            return true;
        }

        /// <summary>
        /// __index handler of the environment table; its arguments are the table and the key. A raw
        /// lookup in the table comes first; if that is nil, the global of the same name is returned
        /// instead. A missing global is logged but still returned as nil.
        /// </summary>
        static int MetaGet(ILuaState L)
        {
            // stack: {}, ["Files"]
            var globalKey = L.ToString(2);

            // RawGet replaces the key at the top with the raw value, so the stack becomes [table,
            // value].
            L.RawGet(1);
            if (L.IsNil(-1))
            {
                L.Pop(1);
                L.GetGlobal(globalKey);
                if (L.IsNil(-1))
                {
                    LuaTinker.LogError("Get _G[\"{0}\"] value failed!", globalKey);
                }
            }

            return 1;
        }

        /// <summary>
        /// __newindex handler: it stores the value raw in the environment table itself, so a chunk
        /// assigning x = 5 creates env.x and leaves the global x untouched.
        /// </summary>
        static int MetaSet(ILuaState L)
        {
            var globalKey = L.ToString(2);
            var globalValue = L.ToObject(3);
            // The stack is [table, key, value], so -3 is the table, and RawSet pops the key and
            // the value.
            L.RawSet(-3);
            return 0;
        }

        /// <summary>
        /// Pushes one new table whose metatable sends missing reads to globals through MetaGet and
        /// keeps writes local through MetaSet. SetMetaTable consumes the metatable, so the net
        /// change is one slot.
        /// </summary>
        static void CreateEnvTable(ILuaState L)
        {
            L.NewTable();

            L.NewTable();
            L.PushCSharpClosure(MetaGet, 0);
            L.SetField(-2, "__index");

            L.PushCSharpClosure(MetaSet, 0);
            L.SetField(-2, "__newindex");

            L.SetMetaTable(-2);
        }

        /// <summary>
        /// Splits on every dot and keeps empty parts: "a.b.c" gives ["a", "b", "c"], and "a..b"
        /// gives ["a", "", "b"].
        /// </summary>
        static string[] GetDatasetTableList(string name)
        {
            return name.Split(new char[] { '.' });
        }

        /// <summary>
        /// Walks from Database through namespaces, starting at index 1 and pushing each step. When
        /// every step is a table it returns true, leaves those tables on the stack and sets
        /// tableIndex to the last one. If any step isn't a table, the stack is cut back and false
        /// comes back with tableIndex 0.
        /// </summary>
        static bool TryPushNamespaceTable(ILuaState L, string[] namespaces, out int tableIndex)
        {
            tableIndex = 0;
            var top = L.GetTop();

            L.GetGlobal(ROOT_NAME);
            if (!L.IsTable(-1))
            {
                L.Pop(1);
                return false;
            }
            var topIndex = L.GetTop();

            var i = 1;
            for (; i < namespaces.Length; ++i)
            {
                L.GetField(topIndex, namespaces[i]);
                if (!L.IsTable(-1))
                {
                    topIndex = 0;
                    break;
                }
                topIndex = L.GetTop();
            }

            tableIndex = topIndex;

            if (topIndex != 0)
            {
                return true;
            }

            L.SetTop(top);
            return false;
        }

        /// <summary>
        /// Walks the first count segments from Database, creating a table for any segment that is
        /// missing or not a table. It returns the absolute index of the last table reached, or 0
        /// with nothing pushed if Database isn't a table. Every step's value stays on the stack, so
        /// callers restore the height. For example, count 2 for ["cfg", "items", "sword"] ends at
        /// Database.cfg.items, and with "a" already loaded, "a.b" is placed inside that dataset's
        /// table.
        /// </summary>
        static int PushNamespaceTable(ILuaState L, string[] namespaces, int count = -1)
        {
            L.GetGlobal(ROOT_NAME);
            if (!L.IsTable(-1))
            {
                L.Pop(1);
                return 0;
            }
            var topIndex = L.GetTop();

            var i = 0;
            for (; i < namespaces.Length && (i < count || i < 0); ++i)
            {
                L.GetField(topIndex, namespaces[i]);
                if (!L.IsTable(-1))
                {
                    // The non-table value from GetField stays below the new table, and the new
                    // table replaces it in the parent, so an existing number or string under that
                    // name is overwritten.
                    L.NewTable();

                    L.PushString(namespaces[i]);
                    L.PushValue(-2);
                    L.SetTable(topIndex);
                }
                topIndex = L.GetTop();
            }

            return topIndex;
        }

        /// <summary>
        /// Pushes the compiled chunk read by DataBaseFile.OpenBinFile, naming it "@" plus the path,
        /// as Lua does for file chunks. Afterwards the name slot is removed, so whatever Load
        /// pushed sits where the name was pushed.
        /// </summary>
        static ThreadStatus LoadBinDBFileX(ILuaState L,
                                           string filename,
                                           string mode = default(string))
        {
            ThreadStatus status = ThreadStatus.LUA_OK;

            // An empty path, which FixSourceFileName returns when no file is readable, fails with
            // LUA_ERRFILE and pushes nothing.
            if (string.IsNullOrEmpty(filename))
            {
                return ThreadStatus.LUA_ERRFILE;
            }

            int top1 = L.GetTop() + 1;

            L.PushString("@" + filename);

            try
            {
                var bytes = DataBaseFile.OpenBinFile(filename);
                status = L.Load(bytes, L.ToString(-1), mode);
            }
            catch (UniLua.LuaRuntimeException e)
            {
                // On an open failure the message is pushed above the chunk name, which then stays
                // on the stack; callers restore the height themselves.
                L.PushString(string.Format("cannot open {0}: {1}", filename, e.Message));
                return ThreadStatus.LUA_ERRFILE;
            }

            L.Remove(top1);
            return status;
        }

        /// <summary>
        /// Same contract as LoadBinDBFileX, but it reads through DataBaseFile.OpenFile, whose
        /// result is disposed as soon as Load returns.
        /// </summary>
        static ThreadStatus LoadDBFileX(ILuaState L,
                                        string filename,
                                        string mode = default(string))
        {
            ThreadStatus status = ThreadStatus.LUA_OK;

            if (string.IsNullOrEmpty(filename))
            {
                return ThreadStatus.LUA_ERRFILE;
            }

            int top1 = L.GetTop() + 1;

            L.PushString("@" + filename);

            try
            {
                using (var bytes = DataBaseFile.OpenFile(filename))
                {
                    status = L.Load(bytes, L.ToString(-1), mode);
                }
            }
            catch (UniLua.LuaRuntimeException e)
            {
                L.PushString(string.Format("cannot open {0}: {1}", filename, e.Message));
                return ThreadStatus.LUA_ERRFILE;
            }

            L.Remove(top1);
            return status;
        }

        /// <summary>
        /// Removes a dataset in two steps: first the cache entry Database.loaded[name] is cleared,
        /// then the leaf of the dotted path is set to nil in its parent. Returns true only when
        /// both happen. The cache entry is already gone when a later check fails, so such a name no
        /// longer counts as loaded.
        /// </summary>
        static bool Unload(ILuaState L, string name)
        {
            int top1 = 0;
            try
            {
                top1 = L.GetTop();
                var loaded = IsLoaded(L, name);
                if (!loaded)
                {
                    return false;
                }

                L.GetGlobal(ROOT_NAME);
                if (!L.IsTable(-1))
                {
                    L.Pop(1);
                    return false;
                }

                L.L_GetSubTable(-1, CACHE_NAME);
                L.PushNil();
                L.SetField(-2, name);
                L.Pop(1);

                // The stack is [..., Database]; top2 marks it, so the loop can count how many path
                // tables it pushed.
                var top2 = L.GetTop();

                var topIndex = L.GetTop();
                var namespaces = GetDatasetTableList(name);

                // A non-table step is popped and the walk goes on from the same parent; having
                // fewer tables than segments then fails the completeness check below.
                for (var i = 0; i < namespaces.Length; ++i)
                {
                    L.GetField(topIndex, namespaces[i]);
                    if (L.IsTable(-1))
                    {
                        if (i == namespaces.Length - 1)
                        {
                            // The leaf must carry this dataset's own __name stamp; a plain
                            // namespace table, or another dataset at the same path, is left in
                            // place.
                            L.GetField(-1, DATASET_KEY_NAME);
                            var ds = L.ToString(-1);
                            L.Pop(1);

                            if (ds != name)
                            {
                                return false;
                            }
                        }
                        topIndex = L.GetTop();
                    }
                    else
                    {
                        L.Pop(1);
                    }
                }

                var addupedTables = L.GetTop() - top2;
                var topIndexAfter = L.GetTop();

                // Only a complete chain of tables is cleared; the leaf is set to nil in its
                // parent, so for "a.b" only Database.a.b is removed and Database.a stays.
                if (addupedTables > 0 && addupedTables == namespaces.Length)
                {
                    L.Pop(1); // pop last table
                    L.PushNil();
                    L.SetField(-2, namespaces[namespaces.Length - 1]);
                    return true;
                }
            }
            finally
            {
                L.SetTop(top1);
            }

            return false;
        }

        /// <summary>
        /// Takes a snapshot of the cached names before unloading, so the cache doesn't change while
        /// Next walks it. It returns true for any non-null state, whatever each Unload returned.
        /// </summary>
        static bool UnloadAll(ILuaState L)
        {
            if (L != null)
            {
                var loadedDatasets = GetAllLoadedDatasetNames(L);
                for (var i = 0; i < loadedDatasets.Count; ++i)
                {
                    Unload(L, loadedDatasets[i]);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// True when Database.loaded[name] is a table; the __name stamp isn't checked here, unlike
        /// in PushDataset. L_GetSubTable creates the cache table if it was missing.
        /// </summary>
        static bool IsLoaded(ILuaState L, string name)
        {
            var top = L.GetTop();
            try
            {
                L.GetGlobal(ROOT_NAME);
                if (L.IsTable(-1))
                {
                    L.L_GetSubTable(-1, CACHE_NAME);
                    if (L.IsTable(-1))
                    {
                        L.GetField(-1, name);
                        if (L.IsTable(-1))
                        {
                            return true;
                        }
                    }
                }
            }
            finally
            {
                L.SetTop(top);
            }

            return false;
        }

        /// <summary>
        /// Lists the cache keys whose value is a table, in Next order; the stack height is restored
        /// in finally.
        /// </summary>
        static List<string> GetAllLoadedDatasetNames(ILuaState L)
        {
            var top = L.GetTop();
            try
            {
                var outList = new List<string>();

                L.GetGlobal(ROOT_NAME);
                L.L_GetSubTable(-1, CACHE_NAME);

                L.PushNil();  // first key  
                while (L.Next(-2))
                {
                    // The key is copied before ToString, so converting it can't change the
                    // original key that Next resumes from.
                    L.PushValue(-2);
                    var k = L.ToString(-1);
                    if (L.IsTable(-2) && L.IsString(-1))
                    {
                        outList.Add(k);
                    }

                    // Pops the key copy and the value, leaving the original key for Next.
                    L.Pop(2);  // remove  'value';and value's key, keeps 'key' for next iteration  
                }
                L.Pop(1);  // remove   

                return outList;
            }
            finally
            {
                L.SetTop(top);
            }
        }

        #region ------------- Register C# functions to lua -------------
        /// <summary>
        /// Lua-facing DBLib.Load(name): returns the cached table when present; otherwise it loads
        /// the dataset as Load does and returns the new table. On failure it returns no values, so
        /// the Lua caller sees nil. Intermediate values stay on the stack, because a C# function
        /// hands Lua only its top n values.
        /// </summary>
        static int _Load(ILuaState L)
        {
            string name = L.L_CheckString(1);

            ULDebug.Log(string.Format("DatasetTool: load dataset: {0}", name));

            L.GetGlobal(ROOT_NAME);
            if (L.IsTable(-1))
            {
                L.L_GetSubTable(-1, CACHE_NAME);
                if (L.IsTable(-1))
                {
                    L.GetField(-1, name);
                    // The cached table is on top of [name, Database, loaded, table], so returning
                    // 1 hands it back.
                    if (L.IsTable(-1))
                    {
                        return 1;
                    }
                }
            }

            try
            {
                L.PushCSharpClosure(LuaTinker.OnError, 0);
                var errfunc = L.GetTop();

                LoadDataset(L, name);
                if (L.IsFunction(-1))
                {
                    if (L.PCall(0, 1, errfunc) == ThreadStatus.LUA_OK)
                    {
                        if (L.IsTable(-1))
                        {
                            var resultIndex = L.GetTop();

                            var namespaces = GetDatasetTableList(name);
                            PushNamespaceTable(L, namespaces, namespaces.Length - 1);
                            if (L.IsTable(-1))
                            {
                                L.PushValue(resultIndex);
                                L.SetField(-2, namespaces[namespaces.Length - 1]);
                            }

                            CacheLoadedDataset(L, name, resultIndex);
                            ULDebug.Log(string.Format(">>DatasetTool: load dataset: {0} succeeded!", name));
                            // A copy on top is returned; Lua discards the slots below when this
                            // function returns.
                            L.PushValue(resultIndex);
                            return 1;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LuaTinker.LogError("Database: load dataset failed: \"{0}\", exception: {1}", name, ex.ToString());
            }

            return 0;
        }

        /// <summary>
        /// Lua-facing DBLib.Unload(name): pushes Unload's boolean result; L_CheckString raises a
        /// Lua error for a non-string argument.
        /// </summary>
        static int _Unload(ILuaState L)
        {
            var dataset = L.L_CheckString(1);
            var ret = Unload(L, dataset);
            L.PushBoolean(ret);
            return 1;
        }

        /// <summary>
        /// Lua-facing DBLib.UnloadAll: always pushes true, since L is non-null inside a call.
        /// </summary>
        static int _UnloadAll(ILuaState L)
        {
            var ret = UnloadAll(L);
            L.PushBoolean(ret);
            return 1;
        }

        /// <summary>
        /// Builds the DBLib table from the three functions above and returns it as the single
        /// result that L_RequireF takes.
        /// </summary>
        private static int OpenLib(ILuaState lua)
        {
            NameFuncPair[] funcs = {
                new NameFuncPair("Load", _Load),
                new NameFuncPair("Unload", _Unload),
                new NameFuncPair("UnloadAll", _UnloadAll),
            };
            lua.L_NewLib(funcs);
            return 1;
        }
        #endregion


        #region ------------- Property -------------
        /// <summary>
        /// Holds a table through a registry reference, so it survives stack changes, and pushes it
        /// back on demand. Disposing cuts the stack back to the height recorded at construction,
        /// which also drops anything pushed above it later, so nested queries must be disposed
        /// newest first.
        /// </summary>
        public class Query : IDisposable
        {
            /// <summary>
            /// Registry reference to the table; Validate and Dispose treat 0 as no reference.
            /// </summary>
            private int _ref;
            /// <summary>
            /// Stack height that Dispose restores.
            /// </summary>
            private int _stackSize;
            /// <summary>
            /// Stack slot where the table was last seen; Validate keeps it current.
            /// </summary>
            private int _tableIndex;
            /// <summary>
            /// The object that ToObject returned for the table, compared by reference to find the
            /// table on the stack again.
            /// </summary>
            private object _tableObject;
            private bool _disposed;

            protected ILuaState L;

            /// <summary>
            /// Takes over the value at tableIndex. A negative index is made absolute; for example,
            /// top 5 and -1 give 5. The slot is removed from the stack whether or not it holds a
            /// table. An index that resolves to 0 or less leaves the query empty, with L still
            /// null.
            /// </summary>
            public Query(ILuaState _L, int tableIndex)
            {
                if (tableIndex < 0)
                {
                    tableIndex = _L.GetTop() + tableIndex + 1;
                }

                if (tableIndex > 0)
                {
                    this.L = _L;
                    var top = L.GetTop();
                    _stackSize = top;
                    if (L.IsTable(tableIndex))
                    {
                        L.PushValue(tableIndex);
                        _ref = L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
                        L.Remove(tableIndex);
                        _stackSize = L.GetTop();

                        // Pushes a copy back from the registry one slot above the recorded height;
                        // Dispose later removes it.
                        Validate();
                    }
                    else
                    {
                        L.Remove(tableIndex);
                        _stackSize = L.GetTop();
                    }
                }
            }

            /// <summary>
            /// Evaluates "return Database.&lt;cmd&gt;" under an error handler, keeps a registry
            /// reference when the result is a table, and restores the stack before Validate pushes
            /// that table on top. When envTableIndex is non-zero, that table becomes the chunk's
            /// environment.
            /// </summary>
            public Query(ILuaState _L, string cmd, int envTableIndex = 0)
            {
                this.L = _L;
                var top = L.GetTop();
                _stackSize = top;

                try
                {
                    var code = string.Format("return {0}.{1}", ROOT_NAME, cmd);

                    L.PushCSharpClosure(LuaTinker.OnError, 0);
                    var errfunc = L.GetTop();

                    L.L_LoadString(code);
                    if (envTableIndex != 0)
                    {
                        // The recorded height is lowered by one so that Dispose also removes the
                        // environment table, which CreateQuery pushed at the top just before this
                        // constructor.
                        _stackSize -= 1;
                        L.PushValue(envTableIndex);
                        L.SetUpvalue(-2, 1);
                    }

                    if (L.IsFunction(-1))
                    {
                        // L_Ref pops the table it references, so the finally only has the handler
                        // and any failure values left to drop.
                        if (L.PCall(0, 1, errfunc) == ThreadStatus.LUA_OK)
                        {
                            if (L.IsTable(-1))
                            {
                                _ref = L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
                            }
                        }
                    }

                    L.Remove(errfunc);
                }
                finally
                {
                    L.SetTop(top);
                }

                Validate();
            }

            public ILuaState LuaState { get { return L; } }

            /// <summary>
            /// The finalizer calls Dispose(false), in which none of the Lua branches run, so an
            /// undisposed query keeps its registry reference and leaves the stack untouched.
            /// </summary>
            ~Query()
            {
                Dispose(false);
            }

            /// <summary>
            /// Releases the registry reference and truncates the stack to _stackSize; all Lua work
            /// happens only when disposing is true. A query whose index resolved to 0 has L null
            /// and is just marked disposed.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (_disposed)
                {
                    return;
                }

                if (disposing)
                {
                    _tableObject = null;
                }

                if (disposing && L != null && _ref != 0)
                {
                    {
                        L.L_Unref(LuaDef.LUA_REGISTRYINDEX, _ref);
                        _tableObject = null;
                        _ref = 0;
                    }
                }

                if (disposing && L != null)
                {
                    // SetTop to the recorded height discards the Validate copies and anything else
                    // pushed after construction.
                    L.SetTop(_stackSize);
                    L = null;
                    _stackSize = 0;
                }

                _disposed = true;
            }

            public void Dispose()
            {
                if (!_disposed)
                {
                    Dispose(true);
                    GC.SuppressFinalize(this);
                }
            }

            public bool IsTable()
            {
                return Validate();
            }

            /// <summary>
            /// Returns a wrapper over the slot Validate found, or null when there is no table.
            /// </summary>
            public LuaTinker.Table ToTable()
            {
                if (Validate())
                {
                    return new LuaTinker.Table(L, _tableIndex);
                }

                return null;
            }

            /// <summary>
            /// The first call pushes the table from the registry and remembers its slot and object.
            /// Later calls check the remembered slot, then scan the stack from the bottom for the
            /// same object and update the slot. If it is gone, the object is forgotten and false is
            /// returned, so the next call pushes a fresh copy. Each such push adds one slot until
            /// Dispose.
            /// </summary>
            public bool Validate()
            {
                if (_tableObject != null)
                {
                    if (_tableObject == L.ToObject(_tableIndex))
                    {
                        return true;
                    }

                    var top = L.GetTop();
                    for (var i = 1; i <= top; ++i)
                    {
                        if (_tableObject == L.ToObject(i))
                        {
                            _tableIndex = i;
                            return true;
                        }
                    }

                    _tableObject = null;
                    return false;
                }
                else if (_ref != 0)
                {
                    L.RawGetI(LuaDef.LUA_REGISTRYINDEX, _ref);
                    _tableIndex = L.GetTop();
                    _tableObject = L.ToObject(_tableIndex);

                    return L.IsTable(_tableIndex);
                }

                return false;
            }

            /// <summary>
            /// Raw lookup without metamethods; a nil value gives 0, so a missing key and a stored 0
            /// look the same.
            /// </summary>
            public int RawGetInt(string key)
            {
                Validate();

                L.PushString(key);
                L.RawGet(_tableIndex);

                var outp = 0;
                if (!L.IsNil(-1))
                {
                    outp = L.ToInteger(-1);
                }
                L.Pop(1);

                return outp;
            }

            /// <summary>
            /// Same as RawGetInt but through GetField, so an __index metamethod on the table can
            /// supply the value.
            /// </summary>
            public int GetInt(string key)
            {
                Validate();

                L.GetField(_tableIndex, key);

                var outp = 0;
                if (!L.IsNil(-1))
                {
                    outp = L.ToInteger(-1);
                }
                L.Pop(1);

                return outp;
            }

            /// <summary>
            /// Leaves t[key] on the stack for the caller and doesn't call Validate, so it relies on
            /// an earlier call having set _tableIndex.
            /// </summary>
            public void RawGetField(string key)
            {
                L.PushString(key);
                L.RawGet(_tableIndex);
            }

            /// <summary>
            /// Metamethod-aware form of RawGetField, with the same stack contract.
            /// </summary>
            public void GetField(string key)
            {
                L.GetField(_tableIndex, key);
            }

            /// <summary>
            /// A nil value gives an empty string rather than null.
            /// </summary>
            public string RawGetString(string key)
            {
                Validate();

                L.PushString(key);
                L.RawGet(_tableIndex);

                var outp = string.Empty;
                if (!L.IsNil(-1))
                {
                    outp = L.ToString(-1);
                }
                L.Pop(1);

                return outp;
            }

            public string GetString(string key)
            {
                Validate();

                L.GetField(_tableIndex, key);

                var outp = string.Empty;
                if (!L.IsNil(-1))
                {
                    outp = L.ToString(-1);
                }
                L.Pop(1);

                return outp;
            }

            /// <summary>
            /// ToNumber gives 0 for nil or a non-number value, as in the Lua C API, and the double
            /// is narrowed to float.
            /// </summary>
            public float RawGetFloat(string key)
            {
                Validate();

                L.PushString(key);
                L.RawGet(_tableIndex);

                var outp = L.ToNumber(-1);
                L.Pop(1);

                return (float)outp;
            }

            public float GetFloat(string key)
            {
                Validate();

                L.GetField(_tableIndex, key);

                var outp = L.ToNumber(-1);
                L.Pop(1);

                return (float)outp;
            }

            public double RawGetNumber(string key)
            {
                Validate();

                L.PushString(key);
                L.RawGet(_tableIndex);

                var outp = L.ToNumber(-1);
                L.Pop(1);

                return outp;
            }

            public double GetNumber(string key)
            {
                Validate();

                L.GetField(_tableIndex, key);

                var outp = L.ToNumber(-1);
                L.Pop(1);

                return outp;
            }

            /// <summary>
            /// ToBoolean is false only for nil and false, so a missing key reads as false.
            /// </summary>
            public bool RawGetBoolean(string key)
            {
                Validate();

                L.PushString(key);
                L.RawGet(_tableIndex);

                var outp = L.ToBoolean(-1);
                L.Pop(1);

                return outp;
            }

            public bool GetBoolean(string key)
            {
                Validate();

                L.GetField(_tableIndex, key);

                var outp = L.ToBoolean(-1);
                L.Pop(1);

                return outp;
            }
            #endregion
        }
    } //-- LuaDatabase
}   //-- UniLuax
