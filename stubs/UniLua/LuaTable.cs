// Stand-in for UniLua's LuaTable: the object ToObject gives for a table, the same one for as long as
// the table lives.
namespace UniLua
{
    public class LuaTable
    {
        // Native Lua 5.4 sizes its tables itself; nothing to trim.
        public void TrimExcess()
        {
        }
    }
}
