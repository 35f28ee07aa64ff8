// Stand-in for UniLua.Tools.ULDebug: the script engine's log, written to the console like Debug.
using System;

namespace UniLua.Tools
{
    public static class ULDebug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }
}
