/*
 * Caches the platform's pay lists per TRechargeType and runs the pay flow. GetPayData serves a
 * cached list at once, or registers the callback and asks the platform through
 * RequestRechargeList. The reply arrives in OnGetPayList, which fills s_rcData, calls and removes
 * the waiting callbacks, and queries gift state. Pay hands an entry to the platform, OnPayCallback
 * forwards the platform bill to the server, OnResponseRechargeAck handles the server's
 * confirmation, and OnRespRechargeHasGiftIDList marks cash entries that still carry a gift.
 * ReportEvent sends steps of this flow to the server as client events.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Platform;
using Network;
using Network.Messages;
using PelnoTra;
using SimpleJSON;

/// <summary>
/// One pay entry as read by OnGetPayList. Its id is its index in that reply, and hasGift is set
/// only for cash entries, by OnRespRechargeHasGiftIDList.
/// </summary>
public class TPayData
{
	public TRechargeType	m_type;

	public int				id;
	public ulong 			start_date;
	public ulong 			end_date;
	public float			price;
	public float 			discount_price;
  	public int				amount;
	public bool 			hasGift;
	public string 			name;
	public string 			item;
	public string 			category;
	public string 			description;
	public string 			item_code;
	public string 			currency;
}

public class RechargeData
{
	public delegate void OnRecvPayList(TRechargeType type, List<TPayData> rcdata);
	/// <summary>
	/// Callbacks waiting for a list, per type. Several callers for one type are combined into one
	/// multicast delegate, which is removed after it has been called with a list.
	/// </summary>
	protected static Dictionary<TRechargeType, OnRecvPayList> s_onRecvPayListCall = new Dictionary<TRechargeType, OnRecvPayList>();
	/// <summary>
	/// Cached pay lists per type; a type present here is served without asking the platform.
	/// </summary>
	protected static Dictionary<TRechargeType, List<TPayData>>  s_rcData = new Dictionary<TRechargeType, List<TPayData>>();
    /// <summary>
    /// While this is false, OnPayCallback ignores platform callbacks; it is set through
    /// dealPayCallback.
    /// </summary>
    private static bool s_dealPayCallback = false;
	/// <summary>
	/// Sends a client event stamped with the current game time; the send result is only logged.
	/// </summary>
	public static void ReportEvent(TRechargeEvent evt, string param)
	{
		Network.Messages.U2GS_RecClientEvent msg = new Network.Messages.U2GS_RecClientEvent();
		msg.m_eventID = (uint)evt;
		msg.m_eventTime = (uint)GameTime.GetCurTime;
		msg.m_eventArgs = param;

		bool isSend = Network.Networker.Instance.SendMessage(msg);

		Common.ULogFile.sharedInstance.Log("ReportEvent:{0},{1}, {2}", evt, param, isSend);
	}
	public static bool dealPayCallback
	{
		set
		{
			s_dealPayCallback = value;
		}
	}

	/// <summary>
	/// Parses the platform reply. The payListResult field holds JSON as a string, so it is parsed a
	/// second time. Without that field, every waiting callback gets a null list and stays
	/// registered.
	/// </summary>
	public static void OnGetPayList(string json)
    {
		Common.ULogFile.sharedInstance.Log("Push: OnGetPayList: {0}", json);
        JSONNode jn = JSONNode.Parse(json);
		JSONNode results = jn["payListResult"];
		if (results == null)
		{
			foreach(var item in s_onRecvPayListCall)
			{
				if(item.Value != null)
				{
					item.Value(item.Key, null);
				}
			}
            return;
		}
		List<TRechargeType> dealTypes = new List<TRechargeType>();
		JSONNode result = results != null ? JSONNode.Parse(results.Value) : null;
		if (result != null)
		{
			for (int idx = 0; idx < result.Count; ++idx)
			{
				TPayData item = new TPayData();
				item.id = idx;
				item.item = result[idx]["item"] != null ? result[idx]["item"].Value : string.Empty;
				item.name = result[idx]["name"] != null ? result[idx]["name"].Value : string.Empty;
				item.description = result[idx]["description"] != null ? result[idx]["description"].Value : string.Empty;
				item.item_code = result[idx]["item_code"] != null ? result[idx]["item_code"].Value : string.Empty;
				item.category = result[idx]["category"] != null ? result[idx]["category"].Value : string.Empty;
				// Prices are parsed with the invariant culture, so a value such as "6.00" reads
				// the same under any device locale.
				item.price = result[idx]["price"]   != null ? Convert.ToSingle(result[idx]["price"].Value, System.Globalization.CultureInfo.InvariantCulture) : 0.0f;
				item.end_date = result[idx]["end_date"]   != null ? Convert.ToUInt64(result[idx]["end_date"].Value) : 0;
				item.currency = result[idx]["currency"]   != null ? result[idx]["currency"].Value : string.Empty;
				item.start_date = result[idx]["start_date"]   != null ? Convert.ToUInt64(result[idx]["start_date"].Value) : 0;
				item.amount = result[idx]["amount"]   != null ? Convert.ToInt32(result[idx]["amount"].Value) : 0;
				item.discount_price = result[idx]["discount_price"]   != null ? Convert.ToSingle(result[idx]["discount_price"].Value, System.Globalization.CultureInfo.InvariantCulture) : 0.0f;

				// category has to name a TRechargeType (case is ignored). Otherwise the entry
				// is skipped.
				TRechargeType itemType;
				try
				{
					itemType = (TRechargeType)Enum.Parse(typeof(TRechargeType), item.category, true);
				}
				catch (ArgumentException)
				{
					continue;
				}

				List<TPayData> payList = null;
				if (!dealTypes.Contains(itemType) || !s_rcData.TryGetValue(itemType, out payList))
				{
					payList = new List<TPayData>();
					s_rcData[itemType] = payList;
				}
				// The first entry of a type in this reply starts a new cached list for it;
				// later entries of that type are appended to it.
				payList.Add(item);
				if (!dealTypes.Contains(itemType))
				{
					dealTypes.Add(itemType);
				}

                UnityEngine.Debug.Log("item code: " + item.item_code);
			}
		}
		try
		{
			// Each type seen in this reply fires its waiting callbacks once and is then
			// deregistered; a type with no waiting callback only updates the cache. An exception
			// from a callback is reported and ends the loop, so later types keep their callbacks.
			for (int i = 0; i < dealTypes.Count; ++i)
			{
				OnRecvPayList call = null;
				if (s_onRecvPayListCall.TryGetValue(dealTypes[i], out call) && call != null)
				{
					call(dealTypes[i], s_rcData[dealTypes[i]]);
					s_onRecvPayListCall.Remove(dealTypes[i]);
				}
			}
		}
		catch (Exception ex)
		{
			LogUploader.LogHandler("Exception", StackTraceUtility.ExtractStringFromException(ex), LogType.Exception);
			CrashReporter.Report(LogType.Exception, StackTraceUtility.ExtractStringFromException(ex));
		}
        

		QueryGiftState();   //获取列表时，额外查询首冲是否领取信息
	}
    
	/// <summary>
	/// Forwards a platform pay result to the server as a recharge request. The info must be JSON
	/// with a non-empty billNo, which becomes the order id, and its accessToken is passed along.
	/// Anything else is dropped after the event report.
	/// </summary>
	public static void OnPayCallback(string info)
	{
        if (!s_dealPayCallback)
        {
            Common.ULogFile.sharedInstance.LogEx("recharge", "ignore pay callback");
            return;
        }
        ReportEvent(TRechargeEvent.SDKPayCallback, info);
		JSONNode json = JSON.Parse(info);
		JSONNode id = json != null ? json["billNo"] : null;
		if (id == null
			|| id.Value.Length <= 0)
		{
			return;
		}
		U2GS_RequestRecharge msg = new U2GS_RequestRecharge();
		msg.m_selrifenCilentID = PlatformInterface.GetClientId();
		msg.m_selrifenOrderID = json["billNo"].Value;
		msg.m_selrifenAccessToken = json["accessToken"].Value;
		msg.m_extArgs = string.Empty;

		bool isSend = Network.Networker.Instance.SendMessage(msg);
		Common.ULogFile.sharedInstance.Log("U2GS_RequestRecharge:{0}", isSend);
		ReportEvent(TRechargeEvent.U2GS_ReqRecharge, msg.m_selrifenOrderID);
	}
	protected static void QueryGiftState()
	{
		U2GS_RequestRechargeHasGiftIDList msg = new U2GS_RequestRechargeHasGiftIDList();
		bool ret = Networker.Instance.SendMessage(msg);
		Common.ULogFile.sharedInstance.Log("ReportEvent: send U2GS_RequestRechargeHasGiftIDList: ret = {0}", ret);
	}
	/// <summary>
	/// For a non-null confirmation, notifies the platform with the order id, resets the shop seed,
	/// refreshes the recharge activity panel and asks for gift state again.
	/// </summary>
	public static void OnResponseRechargeAck(GS2U_RequestRechargeAck msg)
	{
		ReportEvent(TRechargeEvent.GS2U_RespRechargeAck, msg != null ? msg.m_selrifenOrderID : "NULL");

		Common.ULogFile.sharedInstance.Log("GS2U_RequestRechargeAck: {0}", msg != null ? msg.m_selrifenOrderID : "NULL");

		if (msg != null)
		{
            string text = Locale.TextManager.GetText_S((Locale.TextDef)490900);
			PlatformInterface.payFeedback(msg.m_selrifenOrderID.ToString());
			Singleton<Shop.ShopManager>.Instance.ResetSeed();

			RechargeActivityPanel.RefreshGetAll();
			QueryGiftState();
		}
	}

    /// <summary>
    /// Sets hasGift on each cached cash entry: it is true when a config's pay money equals the
    /// entry's amount and that config's id is not in the taken list. For example, amount 30 with
    /// config {id 4, money 30} gives true, but false once id 4 is taken. The open RechargePanel, if
    /// any, then gets the message, and the taken ids are reported as text like "1,4,".
    /// </summary>
    public static void OnRespRechargeHasGiftIDList(GS2U_RequestRechargeHasGiftIDListAck msg)
    {
        string takeIDs = string.Empty;
        if (s_rcData != null && msg != null && msg.m_confIDList != null)
        {
            if (msg.m_takenIDList != null)
            {
                for (int idx = 0; idx < msg.m_takenIDList.Count; ++idx)
                {
                    takeIDs = takeIDs + msg.m_takenIDList[idx] + ",";
                }
            }
			List<TPayData> rcData = null;
			if (s_rcData.TryGetValue(TRechargeType.cash, out rcData))
			{
				for (int i = 0; i < rcData.Count; i++)
				{
					var conf = msg.m_confIDList.Find(o => (int)o.m_payMoney == rcData[i].amount);
					rcData[i].hasGift = conf != null &&
										(msg.m_takenIDList == null || !msg.m_takenIDList.Exists(o => o == conf.m_id));
				}
			}
            
            RechargePanel panel = Singleton<Common.UIManager>.Instance.FindUISceneByType<RechargePanel>();
            if (panel)
            {
                panel.OnGetRechargeHasGiftIDList(msg);
            }
        }
        ReportEvent(TRechargeEvent.GS2U_RequestRechargeHasGiftIDListAck, "take id list:" + takeIDs);
    }
	/// <summary>
	/// Type all expands to every enum value from cash up to, but not including, all. A cached list
	/// goes to the callback synchronously, before this returns; otherwise the callback waits for
	/// OnGetPayList. Exceptions, including those thrown by the callback, are logged and reported,
	/// not thrown.
	/// </summary>
	public static void GetPayData(TRechargeType type, OnRecvPayList call)
	{
		try
		{
			if (type == TRechargeType.all)
			{
				for (TRechargeType tp = TRechargeType.cash; tp < TRechargeType.all; ++tp)
				{
					GetPayData(tp, call);
				}
			}
			else 
			{

				List<TPayData> rcData = null;
				if (s_rcData == null || !s_rcData.TryGetValue(type, out rcData))
				{
					RequestRechargeList(type, call);
				}
				else
				{
					if (call != null)
					{
						call(type, rcData);
					}
				}
			}
		}
		catch (Exception ex)
		{
			Common.ULogFile.sharedInstance.Log("Push: excepition with.{0}", StackTraceUtility.ExtractStringFromException(ex));

			LogUploader.LogHandler("Exception", StackTraceUtility.ExtractStringFromException(ex), LogType.Exception);
			CrashReporter.Report(LogType.Exception, StackTraceUtility.ExtractStringFromException(ex));
		}
	}
	/// <summary>
	/// Registers the callback and drops any cached list for the type so the reply replaces it. When
	/// a scene is active it passes the server area and player role details to the platform. It then
	/// asks the platform for the list, filtered by the type's name.
	/// </summary>
	protected static void RequestRechargeList(TRechargeType type, OnRecvPayList call)
	{

        Common.ULogFile.sharedInstance.Log("Push: RequestRechargeList {0} ,{1}", type, call);
		if (s_rcData == null)
		{
			s_rcData = new Dictionary<TRechargeType, List<TPayData>>();
		}

		if (s_onRecvPayListCall.ContainsKey(type))
		{
			s_onRecvPayListCall[type] += call;
		}
		else
		{
			s_onRecvPayListCall.Add(type, call);
		}
		if (s_rcData.ContainsKey(type))
		{
			s_rcData.Remove(type);
		}

		PelnoTra.Scene scene = WorldState.activeScene;
		if (scene != null)
		{
            if (Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo != null)
            {
                PlatformInterface.SetAreaInfo(Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo.serverid, Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo.name);
            }
			
			PelnoTra.LocalPlayer lp = scene.GetLocalPlayer();
			if (lp != null)
			{
                PlatformInterface.SetRoleInfo(lp.GetProp_Name(), lp.GetProp_RoleID(), lp.GetProp_Career().ToString(), (int)lp.props.GetBaseProp<ulong>(RolebaseAttribute.PriProp_PlayerForce), lp.props.GetBaseProp<int>(RolebaseAttribute.Diamond), lp.GetProp_Level());
			}
		}
		PlatformInterface.GetPayList(true, type == TRechargeType.all ? string.Empty : type.ToString());
	}
    /// <summary>
    /// Drops cached lists, all of them by default, so the next GetPayData asks the platform again;
    /// waiting callbacks are left untouched.
    /// </summary>
    public static void Clear(TRechargeType type = TRechargeType.all)
    {
		if (s_rcData != null)
		{
			if (type == TRechargeType.all)
			{
				s_rcData.Clear();
			}
			else
			{
				s_rcData.Remove(type);
			}
		}
    }
	/// <summary>
	/// Refreshes area and role info as RequestRechargeList does, then starts a platform payment for
	/// one unit of the entry at its price field. The platform is tagged as ios, android or the
	/// Unity platform name. The attempt is reported first; a null entry only refreshes the info.
	/// </summary>
	public static void Pay(TPayData data)
	{
        PelnoTra.Scene scene = WorldState.activeScene;
        if (scene != null)
        {
            if (Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo != null)
            {
                PlatformInterface.SetAreaInfo(Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo.serverid, Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo.name);
            }

            PelnoTra.LocalPlayer lp = scene.GetLocalPlayer();
            if (lp != null)
            {
                PlatformInterface.SetRoleInfo(lp.GetProp_Name(), lp.GetProp_RoleID(), lp.GetProp_Career().ToString(), (int)lp.props.GetBaseProp<ulong>(RolebaseAttribute.PriProp_PlayerForce), lp.props.GetBaseProp<int>(RolebaseAttribute.Diamond), lp.GetProp_Level());
            }
        }
		if(data != null)
		{
			string systemscript = string.Empty;
			string param = null;
			if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
				systemscript = "ios";
			else if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
				systemscript = "android";
			else
				systemscript = UnityEngine.Application.platform.ToString();

			ReportEvent(TRechargeEvent.TryPay, data.item + "," + data.name);
			PlatformInterface.Pay(data.item, data.name, data.category, 1, (float)data.price, data.currency, systemscript, param);
		}
	}
}
