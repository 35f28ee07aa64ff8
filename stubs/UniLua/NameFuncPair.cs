// Stand-in for UniLua's NameFuncPair: one entry of a library table built by L_NewLib.
namespace UniLua
{
    public struct NameFuncPair
    {
        public string Name;
        public CSharpFunctionDelegate Func;

        public NameFuncPair(string name, CSharpFunctionDelegate func)
        {
            Name = name;
            Func = func;
        }
    }
}
