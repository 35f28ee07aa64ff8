namespace AresResources
{
    // The publishing platforms a build can be made for.
    public enum PlatformType
    {
        Default,
        Liulian,
    }
}
