// Stand-in for UniLua's LuaCsClosureValue: what ToObject gives for a function pushed from C#.
namespace UniLua
{
    public class LuaCsClosureValue
    {
        public CSharpFunctionDelegate F;

        public LuaCsClosureValue(CSharpFunctionDelegate f)
        {
            F = f;
        }
    }
}
