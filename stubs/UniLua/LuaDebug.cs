// Stand-in for UniLua's LuaDebug: one call-stack level, filled by GetStack and LuaState.GetInfo.
namespace UniLua
{
    public class LuaDebug
    {
        internal KeraLua.LuaDebug m_ar;

        public string Name { get { return m_ar.Name; } }
        public string Source { get { return m_ar.Source; } }
        public int CurrentLine { get { return m_ar.CurrentLine; } }
        public int LastLineDefined { get { return m_ar.LastLineDefined; } }
    }
}
