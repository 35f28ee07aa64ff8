// Stand-in for UniLua's CSharpFunctionDelegate: a C# function callable from Lua; returns the result count.
namespace UniLua
{
    public delegate int CSharpFunctionDelegate(ILuaState L);
}
