// Stand-in for UnityEngine.Application: platform, data paths under the program's Assets folder, level switch, quit.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        public static RuntimePlatform platform
        {
            get { return OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer; }
        }
        public static bool isPlaying { get { return true; } }
        public static string dataPath { get { return Path.Combine(AppContext.BaseDirectory, "Assets"); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        public static string persistentDataPath { get { return streamingAssetsPath; } }
        public static string loadedLevelName { get; internal set; } = "";

        // Switches to an empty level at the end of the frame: every root object not kept by DontDestroyOnLoad goes.
        public static void LoadLevel(string name) { EngineLoop.s_pendingLevel = name ?? ""; }

        public static void Quit() { EngineLoop.quitRequested = true; }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13
    }
}
