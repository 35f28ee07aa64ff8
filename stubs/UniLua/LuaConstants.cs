// Stand-in for UniLua's LuaConstants: second name of the "no reference" value of L_Ref.
namespace UniLua
{
    public static class LuaConstants
    {
        public const int LUA_NOREF = LuaConst.LUA_NOREF;
    }
}
