// Stand-in for UniLua's LuaAPI: creates a Lua state (native Lua 5.4 through KeraLua, strings UTF-8).
namespace UniLua
{
    public static class LuaAPI
    {
        public static ILuaState NewState()
        {
            return LuaState.Create();
        }
    }
}
