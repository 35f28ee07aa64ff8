namespace Common
{
    /// <summary>
    /// Prints to the client console (the engine's log).
    /// </summary>
    public static class UDebug
    {
        public static void Print(string s)
        {
            UnityEngine.Debug.Log(s);
        }

        public static void Print(string format, params object[] args)
        {
            UnityEngine.Debug.Log(args == null || args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
