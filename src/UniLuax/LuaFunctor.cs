using UniLua;

namespace UniLuax
{
    /// <summary>
    /// A Lua function held by a registry reference. Made from a signature such as
    /// "bool DatabaseTool.WalkDataset(UniLuax.LuaTinker+Table, UniLuax.LuaTinker+Table)", whose
    /// dotted name is looked up from the globals, or from a function on the stack. Converts to false
    /// when no function was found. Calls run protected; an error is reported through
    /// LuaTinker.OnError and the call then gives default values.
    /// </summary>
    public class LuaFunctor
    {
        private ILuaState m_L;
        private int m_ref = LuaConst.LUA_NOREF;

        public LuaFunctor(ILuaState L, string signature)
        {
            m_L = L;

            // "ret A.B.F(args)" -> "A.B.F"
            int paren = signature.IndexOf('(');
            string head = (paren >= 0 ? signature.Substring(0, paren) : signature).Trim();
            int space = head.LastIndexOfAny(new char[] { ' ', '\t', '\r', '\n' });
            string[] path = head.Substring(space + 1).Split('.');

            int top = L.GetTop();
            L.GetGlobal(path[0]);
            for (int i = 1; i < path.Length && L.IsTable(-1); ++i)
            {
                L.GetField(-1, path[i]);
            }
            if (L.IsFunction(-1))
            {
                m_ref = L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
            }
            L.SetTop(top);
        }

        public LuaFunctor(ILuaState L, int index)
        {
            m_L = L;
            if (L.IsFunction(index))
            {
                L.PushValue(index);
                m_ref = L.L_Ref(LuaDef.LUA_REGISTRYINDEX);
            }
        }

        public static implicit operator bool(LuaFunctor functor)
        {
            return functor != null && functor.m_ref != LuaConst.LUA_NOREF;
        }

        /// <summary>
        /// Pushes the function, or nil when there is none.
        /// </summary>
        public bool PushToStack()
        {
            if (m_ref != LuaConst.LUA_NOREF)
            {
                m_L.RawGetI(LuaDef.LUA_REGISTRYINDEX, m_ref);
                return true;
            }
            m_L.PushNil();
            return false;
        }

        // Leaves [OnError, function] on the stack and returns the handler's index.
        private int Begin()
        {
            m_L.PushCSharpClosure(LuaTinker.OnError, 0);
            int errfunc = m_L.GetTop();
            PushToStack();
            return errfunc;
        }

        private R End<R>(int errfunc, int numArgs, int numResults)
        {
            R result = default(R);
            if (m_L.PCall(numArgs, numResults, errfunc) == ThreadStatus.LUA_OK && numResults > 0)
            {
                result = LuaTinker.Pop<R>(m_L, default(R));
            }
            m_L.SetTop(errfunc - 1);
            return result;
        }

        public void Invoke<T1>(T1 arg1)
        {
            if (this)
            {
                int errfunc = Begin();
                LuaTinker.GPush<T1>.Invoke(m_L, arg1);
                End<object>(errfunc, 1, 0);
            }
        }

        public R RInvoke<R, T1>(T1 arg1)
        {
            if (this)
            {
                int errfunc = Begin();
                LuaTinker.GPush<T1>.Invoke(m_L, arg1);
                return End<R>(errfunc, 1, 1);
            }
            return default(R);
        }

        public R RInvoke<R, T1, T2>(T1 arg1, T2 arg2)
        {
            if (this)
            {
                int errfunc = Begin();
                LuaTinker.GPush<T1>.Invoke(m_L, arg1);
                LuaTinker.GPush<T2>.Invoke(m_L, arg2);
                return End<R>(errfunc, 2, 1);
            }
            return default(R);
        }

        public R RInvoke<R, T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3)
        {
            if (this)
            {
                int errfunc = Begin();
                LuaTinker.GPush<T1>.Invoke(m_L, arg1);
                LuaTinker.GPush<T2>.Invoke(m_L, arg2);
                LuaTinker.GPush<T3>.Invoke(m_L, arg3);
                return End<R>(errfunc, 3, 1);
            }
            return default(R);
        }
    }
}
