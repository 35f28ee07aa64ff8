// Flags of the preload done on the way from the update module to login.
public static class PreloadFlag
{
    public static bool m_loadTrimmedAnims;
    public static bool m_isInLuaPreLoading;
    public static bool m_isLoaded;
}
