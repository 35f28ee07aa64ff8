// Stand-in for UniLua's LuaConst: the "no reference" value of L_Ref.
namespace UniLua
{
    public static class LuaConst
    {
        public const int LUA_NOREF = -2;
    }
}
