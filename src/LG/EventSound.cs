using Common;

namespace LG
{
    // Sounds played on game events. The client has no audio output, so a played sound is logged.
    public static class EventSound
    {
        public enum TEvent
        {
            MissionFinish,
            PhaseFinish,
        }

        public static void play(TEvent e, bool loop)
        {
            ULogFile.sharedInstance.LogEx("Sound", "{0}{1}", e, loop ? " (loop)" : "");
        }
    }
}
