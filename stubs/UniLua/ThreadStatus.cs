// Stand-in for UniLua's ThreadStatus: call and load results (Lua 5.2 numbering, as UniLua had it).
namespace UniLua
{
    public enum ThreadStatus
    {
        LUA_OK = 0,
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 6,
        LUA_ERRFILE = 7,
    }
}
