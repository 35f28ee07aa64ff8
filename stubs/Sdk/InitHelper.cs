// Stand-in for the platform SDK's start-up.
using UnityEngine;

public static class InitHelper
{
    public static void InitSDK()
    {
        Debug.Log("[Sdk] InitSDK");
    }
}
