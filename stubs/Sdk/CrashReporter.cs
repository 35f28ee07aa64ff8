// Stand-in for the crash-reporting SDK: reports go to the console log.
using UnityEngine;

public static class CrashReporter
{
    public static void AsyncCrash()
    {
        Debug.Log("[Sdk] CrashReporter started");
    }

    public static void Report(LogType type, string message)
    {
        Debug.Log("[Sdk] CrashReporter " + type + ": " + message);
    }
}
