using System.Collections.Generic;
using System.IO;

namespace UniLuax
{
    /// <summary>
    /// Text of the script files the LuaBehaviours run, read once per name. Close forgets them, so
    /// a restarted engine reads the files again.
    /// </summary>
    public static class SourceCache
    {
        private static readonly Dictionary<string, string> s_sources = new Dictionary<string, string>();

        /// <summary>
        /// The source of a script under the Lua root ("ui/main.lua"), or null when there is none.
        /// </summary>
        public static string Get(string fileName)
        {
            string source;
            if (!s_sources.TryGetValue(fileName, out source))
            {
                string path = LuaTinker.GetFullPath(fileName);
                if (!File.Exists(path))
                {
                    return null;
                }
                source = File.ReadAllText(path);
                s_sources.Add(fileName, source);
            }
            return source;
        }

        public static void Close()
        {
            s_sources.Clear();
        }
    }
}
