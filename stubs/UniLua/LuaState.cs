// Stand-in for UniLua's LuaState: UniLua's API handing on to KeraLua (native Lua 5.4).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace UniLua
{
    public class LuaState : ILuaState
    {
        // Script names are relative to the player's StreamingAssets/Lua folder, as in the Unity player.
        private static readonly string s_scriptRoot = Path.Combine(AppContext.BaseDirectory, "Assets", "StreamingAssets", "Lua");

        // One wrapper per native state, so callbacks see the same ILuaState object the tree holds.
        private static readonly Dictionary<IntPtr, LuaState> s_states = new Dictionary<IntPtr, LuaState>();

        // C# functions pushed to Lua: the closure's first upvalue is the index into s_functions.
        private static readonly List<CSharpFunctionDelegate> s_functions = new List<CSharpFunctionDelegate>();
        private static readonly Dictionary<CSharpFunctionDelegate, int> s_functionIds = new Dictionary<CSharpFunctionDelegate, int>();
        private static readonly LuaFunction s_trampoline = Trampoline;
        private static readonly LuaKFunction s_continuation = Continuation;

        // C# objects live in full userdata blocks holding a GCHandle (light userdata in Lua 5.4 all
        // share one metatable, and LuaTinker gives each class its own).
        private const string ObjectMetaName = "UniLua.object";
        private static readonly HashSet<IntPtr> s_objectBlocks = new HashSet<IntPtr>();
        private static readonly CSharpFunctionDelegate s_collectObject = CollectObject;
        private static readonly CSharpFunctionDelegate s_print = Print;

        // ToObject hands out one object per live table, so the tree can find a table again with ==.
        private static readonly Dictionary<IntPtr, LuaTable> s_tables = new Dictionary<IntPtr, LuaTable>();

        private readonly Lua m_lua;
        private readonly LuaState m_main;

        // continuation and context of the last YieldK/PCallK on this thread (Lua 5.4 has no getctx)
        private CSharpFunctionDelegate m_continueFunc;
        private int m_context;
        private ThreadStatus m_contextStatus = ThreadStatus.LUA_OK;

        // a YieldK made inside a C# function; the trampoline yields once the function has returned
        private bool m_yieldPending;
        private int m_yieldResults;

        private LuaState(Lua lua, LuaState main)
        {
            m_lua = lua;
            m_lua.Encoding = Encoding.UTF8;
            m_main = main ?? this;
            s_states[lua.Handle] = this;
        }

        internal static LuaState Create()
        {
            return new LuaState(new Lua(false), null);
        }

        private static LuaState FromPointer(IntPtr p)
        {
            LuaState state;
            if (!s_states.TryGetValue(p, out state))
            {
                // a thread created inside Lua (coroutine.create)
                Lua lua = Lua.FromIntPtr(p);
                LuaState main;
                s_states.TryGetValue(lua.MainThread.Handle, out main);
                state = new LuaState(lua, main);
            }
            return state;
        }

        #region trampoline

        private static int Trampoline(IntPtr p)
        {
            LuaState L = FromPointer(p);
            int id = (int)L.m_lua.ToInteger(Lua.UpValueIndex(1));
            return L.Invoke(s_functions[id]);
        }

        private static int Continuation(IntPtr p, int status, IntPtr context)
        {
            LuaState L = FromPointer(p);
            L.m_contextStatus = ToStatus((LuaStatus)status);
            return L.Invoke(L.m_continueFunc);
        }

        // Runs a C# function for Lua. A Lua error or a yield unwinds the native stack, so both are
        // done here as the last step, after the C# function has returned and its finally blocks ran.
        private int Invoke(CSharpFunctionDelegate f)
        {
            string error = null;
            int results = 0;
            m_yieldPending = false;
            try
            {
                results = f(this);
            }
            catch (LuaRuntimeException e)
            {
                error = e.Message;
            }
            catch (Exception e)
            {
                error = e.ToString();
            }

            if (error != null)
            {
                m_yieldPending = false;
                m_lua.PushString(error);
                return m_lua.Error();
            }

            if (m_yieldPending)
            {
                m_yieldPending = false;
                return m_lua.YieldK(m_yieldResults, m_context, m_continueFunc != null ? s_continuation : null);
            }

            return results;
        }

        private static int FunctionId(CSharpFunctionDelegate f)
        {
            int id;
            if (!s_functionIds.TryGetValue(f, out id))
            {
                id = s_functions.Count;
                s_functions.Add(f);
                s_functionIds.Add(f, id);
            }
            return id;
        }

        // Native Lua leaves stack room to the caller; the tree pushes freely (and leaves values behind)
        // as UniLua's growing stack allowed, so every push makes room first.
        private void Room()
        {
            m_lua.CheckStack(4);
        }

        private static ThreadStatus ToStatus(LuaStatus status)
        {
            switch (status)
            {
                case LuaStatus.OK: return ThreadStatus.LUA_OK;
                case LuaStatus.Yield: return ThreadStatus.LUA_YIELD;
                case LuaStatus.ErrRun: return ThreadStatus.LUA_ERRRUN;
                case LuaStatus.ErrSyntax: return ThreadStatus.LUA_ERRSYNTAX;
                case LuaStatus.ErrMem: return ThreadStatus.LUA_ERRMEM;
                case LuaStatus.ErrErr: return ThreadStatus.LUA_ERRERR;
                default: return ThreadStatus.LUA_ERRFILE;
            }
        }

        #endregion

        #region objects

        private bool IsObject(int index)
        {
            return m_lua.Type(index) == KeraLua.LuaType.UserData && s_objectBlocks.Contains(m_lua.ToUserData(index));
        }

        // __gc of every object userdata: frees the GCHandle. Tables reach it too through class
        // metatables, and are skipped.
        private static int CollectObject(ILuaState L)
        {
            Lua lua = ((LuaState)L).m_lua;
            IntPtr block = lua.ToUserData(1);
            if (block != IntPtr.Zero && s_objectBlocks.Remove(block))
            {
                GCHandle.FromIntPtr(Marshal.ReadIntPtr(block)).Free();
            }
            return 0;
        }

        public void PushLightUserData(object o)
        {
            Room();
            IntPtr block = m_lua.NewUserData(IntPtr.Size);
            Marshal.WriteIntPtr(block, GCHandle.ToIntPtr(GCHandle.Alloc(o)));
            s_objectBlocks.Add(block);

            if (m_lua.NewMetaTable(ObjectMetaName))
            {
                PushCSharpFunction(s_collectObject);
                m_lua.SetField(-2, "__gc");
            }
            m_lua.SetMetaTable(-2);
        }

        public object ToUserData(int index)
        {
            if (IsObject(index))
            {
                return GCHandle.FromIntPtr(Marshal.ReadIntPtr(m_lua.ToUserData(index))).Target;
            }
            return null;
        }

        public object ToObject(int index)
        {
            switch (m_lua.Type(index))
            {
                case KeraLua.LuaType.Table:
                    {
                        IntPtr p = m_lua.ToPointer(index);
                        LuaTable table;
                        if (!s_tables.TryGetValue(p, out table))
                        {
                            table = new LuaTable();
                            s_tables.Add(p, table);
                        }
                        return table;
                    }
                case KeraLua.LuaType.Function:
                    Room();
                    if (m_lua.IsCFunction(index) && m_lua.ToCFunction(index) == s_trampoline)
                    {
                        m_lua.GetUpValue(index, 1);
                        int id = (int)m_lua.ToInteger(-1);
                        m_lua.Pop(1);
                        return new LuaCsClosureValue(s_functions[id]);
                    }
                    return null;
                case KeraLua.LuaType.UserData:
                    return ToUserData(index);
            }
            return null;
        }

        #endregion

        #region stack

        public int GetTop() { return m_lua.GetTop(); }
        public void SetTop(int index) { m_lua.SetTop(index); }
        public void Pop(int n) { m_lua.Pop(n); }
        public void Remove(int index) { m_lua.Remove(index); }
        public void PushValue(int index) { Room(); m_lua.PushCopy(index); }

        // The first upvalue of a C# closure holds its function id, so the tree's upvalues start at 2.
        public int UpvalueIndex(int i) { return Lua.UpValueIndex(i + 1); }

        #endregion

        #region types and reads

        public LuaType Type(int index)
        {
            KeraLua.LuaType t = m_lua.Type(index);
            if (t == KeraLua.LuaType.UserData && IsObject(index))
            {
                return LuaType.LUA_TLIGHTUSERDATA;
            }
            return (LuaType)(int)t;
        }

        public bool IsNil(int index) { return m_lua.IsNil(index); }
        public bool IsTable(int index) { return m_lua.IsTable(index); }
        public bool IsFunction(int index) { return m_lua.IsFunction(index); }
        public bool IsString(int index) { return m_lua.IsString(index); }
        public bool ToBoolean(int index) { return m_lua.ToBoolean(index); }
        public double ToNumber(int index) { return m_lua.ToNumber(index); }

        // Lua 5.4 gives no integer for 2.5; UniLua truncated it.
        public int ToInteger(int index)
        {
            long? n = m_lua.ToIntegerX(index);
            return n.HasValue ? (int)n.Value : (int)m_lua.ToNumber(index);
        }

        public uint ToUnsigned(int index)
        {
            long? n = m_lua.ToIntegerX(index);
            return n.HasValue ? (uint)n.Value : (uint)m_lua.ToNumber(index);
        }

        public ulong ToUInt64(int index)
        {
            long? n = m_lua.ToIntegerX(index);
            return n.HasValue ? (ulong)n.Value : (ulong)m_lua.ToNumber(index);
        }

        // a number reads as its text; null for nil and other non-strings, as in UniLua
        public string ToString(int index) { return m_lua.ToString(index, false); }

        public ThreadStatus Status { get { return ToStatus(m_lua.Status); } }

        #endregion

        #region pushes

        public void PushNil() { Room(); m_lua.PushNil(); }
        public void PushBoolean(bool b) { Room(); m_lua.PushBoolean(b); }
        public void PushNumber(double n) { Room(); m_lua.PushNumber(n); }
        public void PushInteger(int n) { Room(); m_lua.PushInteger(n); }
        public void PushUnsigned(uint n) { Room(); m_lua.PushInteger(n); }
        public void PushUInt64(ulong n) { Room(); m_lua.PushInteger((long)n); }

        public void PushString(string s)
        {
            Room();
            if (s == null)
            {
                m_lua.PushNil();
            }
            else
            {
                m_lua.PushString(s);
            }
        }

        public void PushCSharpFunction(CSharpFunctionDelegate f)
        {
            PushCSharpClosure(f, 0);
        }

        public void PushCSharpClosure(CSharpFunctionDelegate f, int n)
        {
            Room();
            m_lua.PushInteger(FunctionId(f));
            m_lua.Rotate(-(n + 1), 1);
            m_lua.PushCClosure(s_trampoline, n + 1);
        }

        #endregion

        #region tables

        public void NewTable() { Room(); m_lua.NewTable(); }
        public void GetField(int index, string key) { Room(); m_lua.GetField(index, key); }
        public void SetField(int index, string key) { m_lua.SetField(index, key); }
        public void GetGlobal(string name) { Room(); m_lua.GetGlobal(name); }
        public void SetGlobal(string name) { m_lua.SetGlobal(name); }
        public void GetTable(int index) { m_lua.GetTable(index); }
        public void SetTable(int index) { m_lua.SetTable(index); }

        // Native Lua reads a non-table as one and crashes; UniLua throws instead.
        public void RawGet(int index)
        {
            if (index == 0 || !m_lua.IsTable(index))
            {
                throw new LuaRuntimeException("table expected");
            }
            m_lua.RawGet(index);
        }

        public void RawSet(int index) { m_lua.RawSet(index); }
        public void RawGetI(int index, int n) { Room(); m_lua.RawGetInteger(index, n); }
        public void RawSetI(int index, int n) { m_lua.RawSetInteger(index, n); }
        public int RawLen(int index) { return (int)m_lua.RawLen(index); }
        public bool Next(int index) { Room(); return m_lua.Next(index); }
        public bool GetMetaTable(int index) { Room(); return m_lua.GetMetaTable(index); }

        // An object given a class metatable keeps its __gc: the metatable gets one if it lacks it.
        public void SetMetaTable(int index)
        {
            Room();
            if (m_lua.IsTable(-1) && IsObject(index))
            {
                m_lua.PushString("__gc");
                m_lua.RawGet(-2);
                bool hasGc = !m_lua.IsNil(-1);
                m_lua.Pop(1);
                if (!hasGc)
                {
                    m_lua.PushString("__gc");
                    PushCSharpFunction(s_collectObject);
                    m_lua.RawSet(-3);
                }
            }
            m_lua.SetMetaTable(index);
        }

        public string GetUpvalue(int funcIndex, int n) { Room(); return m_lua.GetUpValue(funcIndex, n); }
        public string SetUpvalue(int funcIndex, int n) { return m_lua.SetUpValue(funcIndex, n); }

        #endregion

        #region calls, threads, errors

        public void Call(int numArgs, int numResults) { m_lua.Call(numArgs, numResults); }

        public ThreadStatus PCall(int numArgs, int numResults, int errFunc)
        {
            return ToStatus(m_lua.PCall(numArgs, numResults, errFunc));
        }

        public ThreadStatus PCallK(int numArgs, int numResults, int errFunc, int context, CSharpFunctionDelegate continueFunc)
        {
            m_context = context;
            m_continueFunc = continueFunc;
            return ToStatus(m_lua.PCallK(numArgs, numResults, errFunc, context, continueFunc != null ? s_continuation : null));
        }

        // Called inside a C# function; the yield itself happens when that function returns.
        public int YieldK(int numResults, int context, CSharpFunctionDelegate continueFunc)
        {
            m_yieldPending = true;
            m_yieldResults = numResults;
            m_context = context;
            m_continueFunc = continueFunc;
            return numResults;
        }

        public ThreadStatus GetContext(ref int context)
        {
            context = m_context;
            return m_contextStatus;
        }

        // Resumed from the main state: resuming a coroutine from itself adds up the C-call count
        // on every resume until Lua reports a C stack overflow.
        public ThreadStatus Resume(ILuaState from, int numArgs)
        {
            int results;
            return ToStatus(m_lua.Resume(m_main.m_lua, numArgs, out results));
        }

        public ILuaState NewThread()
        {
            Room();
            return new LuaState(m_lua.NewThread(), m_main);
        }

        public bool GetStack(int level, LuaDebug ar)
        {
            return m_lua.GetStack(level, ref ar.m_ar) != 0;
        }

        public bool GetInfo(string what, LuaDebug ar)
        {
            return m_lua.GetInfo(what, ref ar.m_ar);
        }

        // Raises the value on top as a Lua error (see Invoke).
        public int Error()
        {
            string message = m_lua.ToString(-1, false) ?? m_lua.TypeName(-1);
            m_lua.Pop(1);
            throw new LuaRuntimeException(message);
        }

        public ThreadStatus Load(Stream info, string name, string mode)
        {
            Room();
            MemoryStream bytes = new MemoryStream();
            info.CopyTo(bytes);
            return ToStatus(m_lua.LoadBuffer(bytes.ToArray(), name, mode));
        }

        #endregion

        #region auxiliary library

        public void L_OpenLibs()
        {
            m_lua.OpenLibs();

            // UniLua's package library names the searchers "loaders", as Lua 5.1 did.
            m_lua.GetGlobal("package");
            m_lua.GetField(-1, "searchers");
            m_lua.SetField(-2, "loaders");
            m_lua.Pop(1);

            // print goes to the engine's log, as UniLua's did.
            PushCSharpFunction(s_print);
            m_lua.SetGlobal("print");
        }

        private static int Print(ILuaState L)
        {
            Lua lua = ((LuaState)L).m_lua;
            StringBuilder sb = new StringBuilder();
            int n = lua.GetTop();
            for (int i = 1; i <= n; ++i)
            {
                if (i > 1)
                {
                    sb.Append('\t');
                }
                sb.Append(lua.ToString(i, true));
            }
            Tools.ULDebug.Log(sb.ToString());
            return 0;
        }

        // The chunk is named by its text, as luaL_loadstring does.
        public ThreadStatus L_LoadString(string s)
        {
            Room();
            return ToStatus(m_lua.LoadString(s, s));
        }

        public ThreadStatus L_LoadFile(string filename)
        {
            Room();
            string path = Path.IsPathRooted(filename) ? filename : Path.Combine(s_scriptRoot, filename);
            return ToStatus(m_lua.LoadFile(path));
        }

        // As luaL_dofile: true when loading or running failed, the message then on top.
        public bool L_DoFile(string filename)
        {
            return L_LoadFile(filename) != ThreadStatus.LUA_OK || m_lua.PCall(0, -1, 0) != LuaStatus.OK;
        }

        public string L_CheckString(int index)
        {
            if (!m_lua.IsString(index))
            {
                L_Error("bad argument #{0} (string expected, got {1})", index, m_lua.TypeName(index));
            }
            return m_lua.ToString(index, false);
        }

        // As luaL_tolstring: the string is also left on the stack.
        public string L_ToString(int index)
        {
            Room();
            string s = m_lua.ToString(index, true);
            m_lua.PushString(s);
            return s;
        }

        public int L_Len(int index) { return (int)m_lua.Length(index); }
        public bool L_GetSubTable(int index, string name) { Room(); return m_lua.GetSubTable(index, name); }
        public int L_Ref(int t) { return m_lua.Ref((LuaRegistry)t); }
        public void L_Unref(int t, int reference) { m_lua.Unref((LuaRegistry)t, reference); }

        // As luaL_requiref, with the module opened by a C# function.
        public void L_RequireF(string moduleName, CSharpFunctionDelegate openFunc, bool global)
        {
            Room();
            m_lua.GetSubTable((int)LuaRegistry.Index, "_LOADED");
            m_lua.GetField(-1, moduleName);
            if (!m_lua.ToBoolean(-1))
            {
                m_lua.Pop(1);
                PushCSharpFunction(openFunc);
                m_lua.PushString(moduleName);
                m_lua.Call(1, 1);
                m_lua.PushCopy(-1);
                m_lua.SetField(-3, moduleName);
            }
            m_lua.Remove(-2);
            if (global)
            {
                m_lua.PushCopy(-1);
                m_lua.SetGlobal(moduleName);
            }
        }

        public void L_NewLib(NameFuncPair[] define)
        {
            Room();
            m_lua.CreateTable(0, define.Length);
            for (int i = 0; i < define.Length; ++i)
            {
                PushCSharpFunction(define[i].Func);
                m_lua.SetField(-2, define[i].Name);
            }
        }

        // The message is placed like luaL_error's, after the position of the calling Lua code.
        public int L_Error(string fmt, params object[] args)
        {
            Room();
            m_lua.Where(1);
            string where = m_lua.ToString(-1, false);
            m_lua.Pop(1);
            throw new LuaRuntimeException(where + string.Format(fmt, args));
        }

        #endregion
    }
}
