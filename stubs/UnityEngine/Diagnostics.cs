// Stand-in for Unity's small services: log types, exception text, asset cache, random numbers, device info.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class StackTraceUtility
    {
        public static string ExtractStringFromException(object exception)
        {
            var ex = exception as Exception;
            if (ex == null) return "";
            return ex.GetType().Name + ": " + ex.Message + "\n" + ex.StackTrace;
        }
    }

    // Unity's cache of downloaded asset bundles; the stand-in downloads none, so there is nothing to clean.
    public static class Caching
    {
        public static bool CleanCache() { return true; }
    }

    public static class Random
    {
        static readonly System.Random s_random = new System.Random();
        public static int Range(int min, int max) { return max <= min ? min : s_random.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)s_random.NextDouble() * (max - min); }
    }

    public static class SystemInfo
    {
        public static string deviceModel { get { return System.Environment.MachineName; } }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
    }
}
