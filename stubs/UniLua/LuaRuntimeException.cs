// Stand-in for UniLua's LuaRuntimeException: a Lua error raised from C#. Inside a C# function called
// by Lua it becomes a Lua error once the function has returned; elsewhere the caller catches it.
using System;

namespace UniLua
{
    public class LuaRuntimeException : Exception
    {
        public LuaRuntimeException(string message) : base(message)
        {
        }
    }
}
