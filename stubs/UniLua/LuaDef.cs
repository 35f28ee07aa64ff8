// Stand-in for UniLua's LuaDef: the registry pseudo-index (Lua 5.4's value).
namespace UniLua
{
    public static class LuaDef
    {
        public const int LUA_REGISTRYINDEX = -1001000;
    }
}
