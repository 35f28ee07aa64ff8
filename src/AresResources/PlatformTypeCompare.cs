namespace AresResources
{
    public static class PlatformTypeCompare
    {
        // The platform this build is made for.
        public static PlatformType currentPlatform = PlatformType.Default;

        public static bool PlatformTypeIsSame(PlatformType type)
        {
            return currentPlatform == type;
        }
    }
}
