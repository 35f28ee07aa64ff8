// Stand-in for the platform SDK's sign-in and billing sides: signs in the account it is given and
// answers the game's login callback with the SDK's JSON reply; the price list comes from the
// catalogue shipped with the client, and a payment always answers unpaid (no bill number).
// Compiled into Client, since it calls LoginLogic and RechargeData.
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using UnityEngine;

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

    // The price list the platform's store holds (Assets/StreamingAssets/Billing/PayList.json).
    public const string PayListFile = "Billing/PayList.json";

    // The server and role the player buys for, as the game last told the SDK.
    public static string areaId = string.Empty;
    public static string areaName = string.Empty;
    public static string roleName = string.Empty;
    public static ulong roleId = 0;

    public static void SetAreaInfo(string serverId, string serverName)
    {
        areaId = serverId;
        areaName = serverName;
    }

    public static void SetRoleInfo(string name, ulong id, string career, int force, int diamond, int level)
    {
        roleName = name;
        roleId = id;
    }

    // Answers the catalogue's goods of category (all goods when empty) on the next frame, as the
    // SDK answers: {"payListResult": "<the goods as a JSON text>"}. showLoading asks the SDK for its
    // waiting view, which this stand-in has not.
    public static void GetPayList(bool showLoading, string category)
    {
        JsonArray goods = new JsonArray();
        JsonArray catalogue = JsonNode.Parse(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, PayListFile))).AsArray();
        foreach (JsonNode item in catalogue)
        {
            if (string.IsNullOrEmpty(category) || (string)item["category"] == category)
            {
                goods.Add(item.DeepClone());
            }
        }
        JsonObject reply = new JsonObject();
        reply["payListResult"] = goods.ToJsonString();
        Root.coro.StartCoroutine(Answer(() => RechargeData.OnGetPayList(reply.ToJsonString())));
    }

    // No payment is ever made: the SDK answers the order unpaid, without a bill number.
    public static void Pay(string item, string name, string category, int count, float price, string currency, string platform, string param)
    {
        JsonObject reply = new JsonObject();
        reply["item"] = item;
        reply["status"] = "unpaid";
        Root.coro.StartCoroutine(Answer(() => RechargeData.OnPayCallback(reply.ToJsonString())));
    }

    // The game has given the goods of the order; the SDK closes it.
    public static void payFeedback(string orderId)
    {
        Debug.Log("[Sdk] order delivered: " + orderId);
    }

    // The SDK's own view of the role's orders; nothing was ever paid, so it lists none.
    public static void getOrderList(string serverId, ulong id)
    {
        Debug.Log("[Sdk] orders of role " + id + " on " + serverId + ": none");
    }

    private static IEnumerator Answer(Action answer)
    {
        yield return null;
        answer();
    }
}
