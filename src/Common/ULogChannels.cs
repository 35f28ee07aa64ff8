namespace Common
{
    // Channel names of the client's log file.
    public static class ULogChannels
    {
        public const string AssetsLog = "AssetsLog";
        public const string MemoryLog = "MemoryLog";
    }
}
