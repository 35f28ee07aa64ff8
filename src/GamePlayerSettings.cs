// The settings kept for the player between runs (PlayerSetting stores each under its name).
public enum GamePlayerSettings
{
    Player_string_LastLoginLSIP,
    Player_string_LastLoginLSID,
    Player_string_LastLoginLSPort,
    Player_string_Account,
    Player_enterWorld_Promotion,    // 1: the promotion popup is not shown on entering the world
}
