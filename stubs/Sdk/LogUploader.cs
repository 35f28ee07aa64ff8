// Stand-in for the log-upload SDK: nothing leaves the machine; entries go to the console log.
using UnityEngine;

public static class LogUploader
{
    public static void Init()
    {
        Debug.Log("[Sdk] LogUploader started");
    }

    public static void LogHandler(string condition, string stackTrace, LogType type)
    {
        Debug.Log("[Sdk] LogUploader " + type + ": " + condition);
    }
}
