// Stand-in for UniLua's ILuaState: the Lua API the tree calls, one wrapper per Lua thread.
using System.IO;

namespace UniLua
{
    public interface ILuaState
    {
        // stack
        int GetTop();
        void SetTop(int index);
        void Pop(int n);
        void Remove(int index);
        void PushValue(int index);
        int UpvalueIndex(int i);

        // types and reads
        LuaType Type(int index);
        bool IsNil(int index);
        bool IsTable(int index);
        bool IsFunction(int index);
        bool IsString(int index);
        bool ToBoolean(int index);
        double ToNumber(int index);
        int ToInteger(int index);
        uint ToUnsigned(int index);
        ulong ToUInt64(int index);
        string ToString(int index);
        object ToUserData(int index);
        object ToObject(int index);
        ThreadStatus Status { get; }

        // pushes
        void PushNil();
        void PushBoolean(bool b);
        void PushNumber(double n);
        void PushInteger(int n);
        void PushUnsigned(uint n);
        void PushUInt64(ulong n);
        void PushString(string s);
        void PushLightUserData(object o);
        void PushCSharpFunction(CSharpFunctionDelegate f);
        void PushCSharpClosure(CSharpFunctionDelegate f, int n);

        // tables
        void NewTable();
        void GetField(int index, string key);
        void SetField(int index, string key);
        void GetGlobal(string name);
        void SetGlobal(string name);
        void GetTable(int index);
        void SetTable(int index);
        void RawGet(int index);
        void RawSet(int index);
        void RawGetI(int index, int n);
        void RawSetI(int index, int n);
        int RawLen(int index);
        bool Next(int index);
        bool GetMetaTable(int index);
        void SetMetaTable(int index);
        string GetUpvalue(int funcIndex, int n);
        string SetUpvalue(int funcIndex, int n);

        // calls, threads, errors
        void Call(int numArgs, int numResults);
        ThreadStatus PCall(int numArgs, int numResults, int errFunc);
        ThreadStatus PCallK(int numArgs, int numResults, int errFunc, int context, CSharpFunctionDelegate continueFunc);
        int YieldK(int numResults, int context, CSharpFunctionDelegate continueFunc);
        ThreadStatus GetContext(ref int context);
        ThreadStatus Resume(ILuaState from, int numArgs);
        ILuaState NewThread();
        bool GetStack(int level, LuaDebug ar);
        int Error();
        ThreadStatus Load(Stream info, string name, string mode);

        // auxiliary library
        void L_OpenLibs();
        ThreadStatus L_LoadString(string s);
        ThreadStatus L_LoadFile(string filename);
        bool L_DoFile(string filename);
        string L_CheckString(int index);
        string L_ToString(int index);
        int L_Len(int index);
        bool L_GetSubTable(int index, string name);
        int L_Ref(int t);
        void L_Unref(int t, int reference);
        void L_RequireF(string moduleName, CSharpFunctionDelegate openFunc, bool global);
        void L_NewLib(NameFuncPair[] define);
        int L_Error(string fmt, params object[] args);
    }
}
