/*
 * The setting's enum name is the PlayerPrefs key, and every save calls PlayerPrefs.Save at once
 * rather than waiting for the application to quit.
 */
using UnityEngine;

// The player's saved settings, kept in PlayerPrefs under the setting's name.
public static class PlayerSetting
{
    public static string GetPlayerSettings_str(GamePlayerSettings setting)
    {
        // A setting never saved reads as an empty string.
        return PlayerPrefs.GetString(setting.ToString(), string.Empty);
    }

    public static void SavePlayerSettings(GamePlayerSettings setting, string value)
    {
        PlayerPrefs.SetString(setting.ToString(), value);
        PlayerPrefs.Save();
    }

    public static int GetPlayerSettings_int(GamePlayerSettings setting)
    {
        // A setting never saved reads as 0.
        return PlayerPrefs.GetInt(setting.ToString(), 0);
    }

    public static void SavePlayerSettings(GamePlayerSettings setting, int value)
    {
        PlayerPrefs.SetInt(setting.ToString(), value);
        PlayerPrefs.Save();
    }
}
