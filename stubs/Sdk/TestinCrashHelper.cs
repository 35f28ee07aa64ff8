// Stand-in for the Testin crash SDK: the user the reports are tagged with goes to the console log.
using UnityEngine;

namespace PlatformHelper
{
    public static class TestinCrashHelper
    {
        public static void SetUserInfo(string userInfo)
        {
            Debug.Log("[Sdk] TestinCrashHelper user " + userInfo);
        }
    }
}
