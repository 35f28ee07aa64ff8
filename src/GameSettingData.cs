using System.Collections.Generic;
using Common;
using Network;
using Network.Messages;
using UnityEngine;

// Settings of this device and of the game server.
public class GameSettingData
{
    // Kinds of settings the server sends (carried by the RecvSettingInfoEX signal).
    public enum GameSettingType
    {
    }

    // Game variables the server sends (GS2U_VariantInfo, Any_UpdateVariant) by index, and its
    // switches (Any_UpdateBitVariant) by bit index.
    private Dictionary<ushort, uint> m_serverData = new Dictionary<ushort, uint>();
    private Dictionary<uint, bool> m_serverSwitches = new Dictionary<uint, bool>();
    private NetMessageReg m_msgReg = null;

    public string deviceModel = string.Empty;
    public string operatingSystem = string.Empty;

    public void SetDeviceInfo()
    {
        deviceModel = SystemInfo.deviceModel;
        operatingSystem = SystemInfo.operatingSystem;
        ULogFile.sharedInstance.LogEx("RunningLog", "GameSettingData. device {0} / {1}", deviceModel, operatingSystem);
    }

    public void Initialize()
    {
        if (m_msgReg != null)
        {
            return;
        }
        m_msgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_VariantInfo>(msg => SetServerData(msg.m_variantList)),
            NetMessageReg.Bind<Any_UpdateVariant>(msg => SetServerData(msg.m_updateVariantList)),
            NetMessageReg.Bind<Any_UpdateBitVariant>(OnUpdateBitVariant));
    }

    public void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
        m_serverData.Clear();
        m_serverSwitches.Clear();
    }

    private void SetServerData(List<VariantInfo> list)
    {
        if (list == null)
        {
            return;
        }
        foreach (VariantInfo info in list)
        {
            m_serverData[info.m_index] = info.m_value;
        }
    }

    private void OnUpdateBitVariant(Any_UpdateBitVariant msg)
    {
        if (msg.m_updateVariantList == null)
        {
            return;
        }
        foreach (SwitchVariantInfo info in msg.m_updateVariantList)
        {
            m_serverSwitches[info.m_bitIndex] = info.m_bitValue;
        }
    }

    // The server switch at bitIndex; off when the server has not sent it.
    public bool TryGetEnumIndexedServerDataFromDict_Bool(uint bitIndex)
    {
        bool value;
        return m_serverSwitches.TryGetValue(bitIndex, out value) && value;
    }

    public bool TryGetServerDataFromDict(ushort index, out uint value)
    {
        return m_serverData.TryGetValue(index, out value);
    }
}
