using Common;
using UnityEngine;

// Settings of this device and of the game server.
public class GameSettingData
{
    // Kinds of settings the server sends (carried by the RecvSettingInfoEX signal).
    public enum GameSettingType
    {
    }

    public string deviceModel = string.Empty;
    public string operatingSystem = string.Empty;

    public void SetDeviceInfo()
    {
        deviceModel = SystemInfo.deviceModel;
        operatingSystem = SystemInfo.operatingSystem;
        ULogFile.sharedInstance.LogEx("RunningLog", "GameSettingData. device {0} / {1}", deviceModel, operatingSystem);
    }
}
