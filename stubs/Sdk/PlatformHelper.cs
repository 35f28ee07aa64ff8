// Stand-ins for the device-side SDK helpers: device id, mobile info, analytics, device info.
using System;
using System.IO;
using UnityEngine;

namespace PlatformHelper
{
    public static class SoftID
    {
        public static string id = string.Empty;

        // A per-install id, made once and kept in the working directory.
        public static void Init()
        {
            const string file = "softid.txt";
            id = File.Exists(file) ? File.ReadAllText(file).Trim() : string.Empty;
            if (id.Length == 0)
            {
                id = Guid.NewGuid().ToString("N");
                File.WriteAllText(file, id);
            }
            Debug.Log("[Sdk] SoftID " + id);
        }
    }

    public static class MobileInfoInterface
    {
        public static void InitMobileInfoInterface()
        {
            Debug.Log("[Sdk] MobileInfoInterface");
        }
    }

    public static class TalkingDataInterface
    {
        public static void InitTDListener()
        {
            Debug.Log("[Sdk] TalkingData listener");
        }
    }

    public static class DevicesInfo
    {
        public static void Initialize()
        {
            Debug.Log("[Sdk] DevicesInfo " + Environment.OSVersion);
        }
    }
}
