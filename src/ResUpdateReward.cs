// The reward for downloading the game's resource updates.
public static class ResUpdateReward
{
    // Set by the resource update when its download has finished, and when the reward was taken.
    public static bool s_downloaded = false;
    public static bool s_geted = false;

    public static bool Getable()
    {
        return s_downloaded && !s_geted;
    }

    public static bool IsAllGeted()
    {
        return s_geted;
    }
}
