// Stand-in for UnityEngine.Time: a fixed 1/30 s step advanced by the frame loop.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        public const float Step = 1f / 30f;
        static readonly Stopwatch s_watch = Stopwatch.StartNew();

        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get { return Step * timeScale; } }
        public static float unscaledDeltaTime { get { return Step; } }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)s_watch.Elapsed.TotalSeconds; } }

        internal static void Advance()
        {
            time += deltaTime;
            unscaledTime += Step;
            frameCount++;
        }

        internal static void Reset()
        {
            time = 0f;
            unscaledTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The width and height are fixed here, whereas Unity reports the real size of the window
        /// or screen in pixels.
        /// </summary>
        public static int width { get { return 1024; } }
        public static int height { get { return 720; } }
    }
}
