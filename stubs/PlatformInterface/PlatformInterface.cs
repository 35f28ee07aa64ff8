// Stand-in for the platform SDK's sign-in side: signs in the account it is given and answers the
// game's login callback with the SDK's JSON reply. Compiled into Client, since it calls LoginLogic.
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Text;

public static class PlatformInterface
{
    // The account the player signs in with on the SDK's own view.
    public static string account = string.Empty;

    public static void initThirdSdk()
    {
        UnityEngine.Debug.Log("[Sdk] PlatformInterface initialised");
    }

    // Answers {"username", "token", "userID"} for the given account on the next frame, as the SDK
    // answers after its own view; an empty account is a cancelled sign-in and answers empty.
    public static void Login()
    {
        Root.coro.StartCoroutine(Answer());
    }

    private static IEnumerator Answer()
    {
        yield return null;
        string result = string.Empty;
        if (!string.IsNullOrEmpty(account))
        {
            string token = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(account + DateTime.UtcNow.Ticks))).ToLowerInvariant();
            string userID = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(account))).Substring(0, 16).ToLowerInvariant();
            result = "{\"username\":\"" + account + "\",\"token\":\"" + token + "\",\"userID\":\"" + userID + "\"}";
        }
        Singleton<LoginLogic>.Instance.OnPlatformLoginResult(result);
    }

    public static string GetPlatformName()
    {
        return "sdk";
    }

    public static string GetClientId()
    {
        return "sdk-client";
    }
}
