/*
 * Shows a daily offer panel of directly purchasable props. QueryPushPayData asks the server which
 * offer ids the player already bought. OnRecvPushPayData stores that answer and asks RechargeData
 * for the props pay list. OnRecvPushPayList combines both into a PushData queued in s_pushDatas,
 * and CheckPush opens the panel for the front entry. The panel lists the entry's items, confirms a
 * purchase in a message box and passes it to RechargeData.Pay, while a per-id "not again today"
 * choice is kept in s_disableDay and persisted to PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Common;
using PelnoTra;
using Network;
using Network.Messages;
using Locale;
using Database;
using Shop;
using Goods;
using SimpleJSON;

public class PreferentialPushPanel : UIScene
{
	/// <summary>
	/// Item details decoded from one pay entry's item_code JSON: the granted item id and count, the
	/// purchase limit (0 means no limit) and whether the item is bound.
	/// </summary>
	public class TPropsInfo
	{
		public int m_itemid;
		public int m_itemNum;
		public int m_limit;
		public bool m_isBind;
	}

	/// <summary>
	/// One queued panel showing: the id used by the daily disable setting, the full pay list, and
	/// decoded item info keyed by TPayData.item. Pay entries missing from m_props are not shown as
	/// rows.
	/// </summary>
	protected class PushData
	{
		public string m_id;
		public List<TPayData> m_data;
		public Dictionary<string, TPropsInfo> m_props = new Dictionary<string, TPropsInfo>();
	}

	/// <summary>
	/// Id of the only PushData that OnRecvPushPayList builds; it is also the key stored in the
	/// disable setting.
	/// </summary>
	protected const string KOnlyOneceID = "only_one";
	/// <summary>
	/// PlayerPrefs key holding the disable setting as "id_date;" pairs.
	/// </summary>
	protected const string KeyOfPushSetting = "key_of_push_setting";
	protected PushData m_data;
	protected UILabel m_time;
	/// <summary>
	/// Toggled by the Choose button; if it is set when the panel is destroyed, the shown id is
	/// disabled for the rest of the day.
	/// </summary>
	protected bool m_disableNextPush = false;

	/// <summary>
	/// Server list of already bought ids. It stays null until an ack of type 3 arrives, and
	/// OnRecvPushPayList does nothing while it is null.
	/// </summary>
	protected static GS2U_RequestForeverLimitIDAck s_limitIds = null;
	/// <summary>
	/// Per id, the date the push was disabled; LoadSetting fills it from PlayerPrefs on first use.
	/// </summary>
	protected static Dictionary<string, System.DateTime> s_disableDay = null;
	/// <summary>
	/// FIFO of panels waiting to be shown; CheckPush takes entries from the front.
	/// </summary>
	protected static List<PushData> s_pushDatas = new List<PushData>();

	/// <summary>
	/// Starts the push flow. With no active scene or local player the level counts as 0, so any
	/// positive push_buylevel stops the query. The request is sent only when the server-side
	/// setting read below is enabled.
	/// </summary>
	public static void QueryPushPayData()
	{
		PelnoTra.Scene activScene = WorldState.activeScene;
		PelnoTra.LocalPlayer lp = activScene != null ? activScene.GetLocalPlayer() : null;
		int curLvl = lp != null ? lp.GetProp_Level() : 0;
		int needLvl = 0;
		Database.GlobalSetup setup = Database.GlobalSetup.Get("push_buylevel");
		if (setup != null)
		{
			needLvl = setup.setpara.Get<int>(0);
		}
		if (curLvl < needLvl) return;

		bool enabled = Singleton<GameSettingData>.Instance.TryGetEnumIndexedServerDataFromDict_Bool(1673631u);
        bool send = false;
		if (enabled)
		{
            // Cleared before sending, so a pay list that arrives before the new ack is ignored by
            // OnRecvPushPayList.
            s_limitIds = null;
            U2GS_RequesForeverLimitID msg = new U2GS_RequesForeverLimitID();
            msg.m_type = (byte)3;   // RTypeDirectlyBuy_PreferentialPush
            send = Networker.Instance.SendMessage(msg);
		}
        ULogFile.sharedInstance.Log("Push: QueryPushPayData isOpen:{0} isSend:{1}", enabled, send);
	}

    /// <summary>
    /// Only acks of type 3 belong to this panel; any other type, or null, clears s_limitIds.
    /// GetPayData may call OnRecvPushPayList at once if the props list is cached, or later when the
    /// platform replies.
    /// </summary>
    public static void OnRecvPushPayData(GS2U_RequestForeverLimitIDAck msg)
    {
        ULogFile.sharedInstance.Log("Push: GS2U_RequestForeverLimitIDAck");
        if (msg != null && msg.m_type == 3)// RTypeDirectlyBuy_PreferentialPush
        {
            ULogFile.sharedInstance.Log("Push: GS2U_RequestForeverLimitIDAck msg.m_type == (byte)3)//直购已经买的id");
            s_limitIds = msg;
            RechargeData.GetPayData(TRechargeType.props, OnRecvPushPayList);
        }
        else
        {
            s_limitIds = null;
        }
    }
    /// <summary>
    /// Builds the queued PushData from the props pay list. It runs only when both the list and
    /// s_limitIds are present, and it clears the queue first. An entry is added only if
    /// KOnlyOneceID is not disabled today and at least one item survives parsing and the limit
    /// check. CheckPush runs even when nothing was added.
    /// </summary>
    public static void OnRecvPushPayList(TRechargeType type, List<TPayData> rcData)
    {
        ULogFile.sharedInstance.Log("Push: OnRecvPushPayList type = {0}, coun = ", type, rcData != null ? rcData.Count : 0);
        if (type != TRechargeType.props)
        {
            return;
        }
        if (rcData != null && s_limitIds != null)
        {
            s_pushDatas.Clear();

            if (CanPush(KOnlyOneceID))
            {
                if (rcData.Count > 0)
                {
                    PushData data = new PushData();
                    data.m_id = KOnlyOneceID;
                    data.m_data = rcData;

                    // Counts purchases per item id from the bought list; for example, ids [5, 5,
                    // 7] give {5: 2, 7: 1}.
                    Dictionary<int, int> limitCntDict = new Dictionary<int, int>();
                    int buyedCnt = s_limitIds.m_iDList != null ? s_limitIds.m_iDList.Count : 0;
                    for (int i = 0; i < buyedCnt; ++i)
                    {
                        int itemid = s_limitIds.m_iDList[i];
                        if (!limitCntDict.ContainsKey(itemid))
                        {
                            limitCntDict.Add(itemid, 1);
                        }
                        else 
                        {
                            limitCntDict[itemid] = limitCntDict[itemid] + 1;
                        }
                    }
                    for (int i = 0; i < rcData.Count; ++i)
                    {
                        TPropsInfo info = new TPropsInfo();
                        TPayData payData = rcData[i];

                        // Backslashes are removed before parsing, and only the first element of
                        // the parsed JSON is read. An entry that yields no node is skipped.
                        string itemData = payData.item_code.Replace("\\", string.Empty);
                        Debug.Log("payData.item_code: " + itemData);
                        JSONNode jnode = JSONNode.Parse(itemData);
                        if (jnode == null)
                        {
                            ULogFile.sharedInstance.Log("Push: jnode  => null");
                            continue;
                        }
                        JSONNode itemNode = jnode.Count > 0 ? jnode[0] : null;

                        if (itemNode == null)
                        {
                            ULogFile.sharedInstance.Log("Push: itemNode  => null");
                            continue;
                        }

                        // Missing keys default to item id 0, count 1, limit 0 and not bound. A
                        // negative limit is clamped to 0, which means unlimited.
                        info.m_itemid = itemNode["item_id"] != null ? Convert.ToInt32(itemNode["item_id"].Value) : 0;
                        info.m_itemNum = itemNode["item_num"] != null ? Convert.ToInt32(itemNode["item_num"].Value) : 1;
                        info.m_limit = itemNode["item_limit"] != null ? Convert.ToInt32(itemNode["item_limit"].Value) : 0;
                        info.m_limit = info.m_limit >= 0 ? info.m_limit : 0;
                        info.m_isBind = itemNode["item_bind"] != null ? Convert.ToBoolean(itemNode["item_bind"].Value) : false;

                        // A limited item is dropped once its purchase count reaches the limit.
                        // With limit 2 and {5: 2}, item 5 is skipped; with limit 0 it is always
                        // kept.
                        if (info.m_limit > 0 && limitCntDict.ContainsKey(info.m_itemid) && limitCntDict[info.m_itemid] >= info.m_limit)
                        {
                            ULogFile.sharedInstance.Log("Push: limit: " + info.m_itemid + " => " + limitCntDict[info.m_itemid]);
                            continue;
                        }


                        // Items are keyed by the pay entry's item string. On duplicates the first
                        // entry is kept and later ones are only logged.
                        if (!data.m_props.ContainsKey(payData.item))
                        {
                            data.m_props.Add(payData.item, info);
                        }
                        else 
                        {
                            ULogFile.sharedInstance.Log("Push: Repeat item {0}=>{1}", payData.item, payData.item_code);
                        }                        
                    }

                    if (data.m_props.Count > 0)
                    {
                        s_pushDatas.Add(data);
                    }
                    else
                    {
                        ULogFile.sharedInstance.Log("Push: Ignore push data, no valid item");
                    }

                    
                }
                
            }
            CheckPush();
        }
    }


    /// <summary>
    /// Reactivates the existing panel instance if one is found, otherwise loads it from the prefab
    /// path. Either way the new data replaces what it showed.
    /// </summary>
    protected static PreferentialPushPanel Open(PushData data)
    {
        PreferentialPushPanel self = Singleton<UIManager>.Instance.FindUISceneByType<PreferentialPushPanel>();

        if (self == null)
        {
            self = Singleton<UIManager>.Instance.OpenScene<PreferentialPushPanel>("UI/Panel/Shop/PreferentialPushPanel", true, true, true);
        }
        else
        {
            self.gameObject.SetActive(true);
        }

        self.SetData(data);

        return self;
    }

    /// <summary>
    /// Closes through OnClose, which also shows the next queued entry.
    /// </summary>
    public static void Close()
    {
        PreferentialPushPanel self = Singleton<UIManager>.Instance.FindUISceneByType<PreferentialPushPanel>();
        if (self != null)
        {
            self.OnClose();
        }
    } 
    //-----------------------------------------
    protected static void LoadSetting()
    {
        // Rebuilds s_disableDay from PlayerPrefs. Each ";"-separated part is split at its last
        // "_", so "only_one_<date>" yields id "only_one". An entry is kept only when the current
        // year, month and day are each no greater than the stored ones, so a date saved today
        // survives a restart while any earlier date is dropped.
        if (s_disableDay == null)
        {
            s_disableDay = new Dictionary<string, DateTime>();
        }
        s_disableDay.Clear();
        DateTime curTime = DateTime.Now;
        string disableString = PlayerPrefs.GetString(KeyOfPushSetting, string.Empty);
        string[] strs = disableString.Split(';');
        foreach (string s in strs)
        {
            int sep = s.LastIndexOf('_');
            if (sep >= 0)
            {
                string id = s.Substring(0, sep);
                // Reads back the text that SaveSetting wrote with DateTime's default ToString.
                DateTime date = DateTime.Parse(s.Substring(sep + 1));
                bool valid = (curTime.Year <= date.Year) && (curTime.Month <= date.Month) && (curTime.Day <= date.Day);
                if (id.Length > 0 && valid)
                {
                    s_disableDay.Add(id, date);
                }
            }
        }
    }
    protected static void SaveSetting()
    {
        if (s_disableDay != null)
        {
            // Writes each entry as "id_date;" with the date in DateTime's default string form;
            // LoadSetting reverses this by splitting at the last "_".
            string value = string.Empty;
            foreach (var v in s_disableDay)
            {
                value = value + v.Key + "_" + v.Value + ";";
            }
            PlayerPrefs.SetString(KeyOfPushSetting, value);
        }
    }


    /// <summary>
    /// Records today's date for the id, replacing any earlier entry, and saves at once.
    /// </summary>
    protected static void DisablePush(string id)
    {
        if (s_disableDay == null)
        {
            LoadSetting();
        }

        if (s_disableDay.ContainsKey(id))
        {
            s_disableDay.Remove(id);
        }
        DateTime date = DateTime.Now;
        s_disableDay.Add(id, date);
        SaveSetting();
    }

    /// <summary>
    /// Returns true when the id has no entry, or when the current year, month or day is greater
    /// than the stored one. A disable set on day 10 therefore blocks the push for the rest of day
    /// 10 and lifts on day 11. A lifted entry is removed from memory only; PlayerPrefs changes at
    /// the next SaveSetting.
    /// </summary>
    protected static bool CanPush(string id)
    {
        if (s_disableDay == null)
        {
            LoadSetting();
        }
        DateTime date;
        if (s_disableDay.TryGetValue(id, out date))
        {
            DateTime curTime = DateTime.Now;
            bool valid = (curTime.Year > date.Year) || (curTime.Month > date.Month) || (curTime.Day > date.Day);
            if (valid)
            {
                s_disableDay.Remove(id);
            }
            return valid;
        }
        return true;
    }

    /// <summary>
    /// Opens the front entry and removes it from the queue. OnClose calls back here, so queued
    /// entries are shown one after another.
    /// </summary>
    public static void CheckPush()
    {
        ULogFile.sharedInstance.Log("Push: CheckPush count = {0},", s_pushDatas.Count);
        if (s_pushDatas.Count > 0)
        {
            PushData data = s_pushDatas[0];
            s_pushDatas.RemoveAt(0);
            Open(data);
        }
    }    
    //-----------------------------------------
    protected void Awake()
    {
        Debug.Log("PreferentialPushPanel Awake");
        // Looks up the time label and the Choose and Close buttons by fixed paths under Anchor and
        // binds their click handlers.
        m_time = transform.FindChild("Anchor/Time").GetComponent<UILabel>();
        Transform choose = transform.FindChild("Anchor/Choose");
        UIEventListener.Get(choose.gameObject).onClick = OnClickChoose;
        Transform closeButton = transform.FindChild("Anchor/Close");
        UIEventListener.Get(closeButton.gameObject).onClick = OnClickClose;
    }
    /// <summary>
    /// On destroy, a set Choose toggle disables the shown entry's id for today through DisablePush.
    /// </summary>
    protected override void OnPreDestroy()
    {
        base.OnPreDestroy();
        if (m_disableNextPush)
        {
            if (m_data != null)
            {
                DisablePush(m_data.m_id);
            }
        }
    }
    void SetData(PushData data)
    {
        m_data = data;
        SetupUI();
    }
    /// <summary>
    /// Closes this scene, then opens the next queued entry, if any.
    /// </summary>
    void OnClose()
    {
        Singleton<UIManager>.Instance.CloseScene(this, true);
        CheckPush();
    }
    void Update()
    {
    }

    /// <summary>
    /// Fills the grid from m_data. Every child is hidden first, then each pay entry with decoded
    /// info in m_props gets a row. A row reuses child i + 1 when it exists and otherwise clones the
    /// Item child, so child 0 is never reused here, and a skipped entry leaves its slot hidden.
    /// </summary>
    void SetupUI()
    {
        Debug.Log("PreferentialPushPanel SetupUI");
        if (m_data == null) return;
        UIScrollView sc = transform.FindChild("Anchor/List").GetComponent<UIScrollView>();
        Transform gridTest = transform.FindChild("Anchor/List/Grid");
        UIGrid grid = gridTest != null ? gridTest.GetComponent<UIGrid>() : null;
        GameObject goodPrefab = transform.FindChild("Anchor/List/Grid/Item").gameObject;
        if (gridTest != null)
        {
            for (int i = 0; i < gridTest.childCount; ++i)
            {
                gridTest.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < m_data.m_data.Count; ++i)
            {
                TPayData payData = m_data.m_data[i];
                TPropsInfo info = null;
                if(!m_data.m_props.TryGetValue(payData.item, out info))
                {
                    Debug.Log("item info not find:" + payData.item + "= > "  +  payData.item_code);
                    continue;
                }

                GameObject good = null;
                if (i + 1 < gridTest.childCount)
                {
                    good = gridTest.GetChild(i + 1).gameObject;
                }
                else
                {
                    good = NGUITools.AddChild(gridTest.gameObject, goodPrefab);
                }
                good.SetActive(true);

                //Price
                string icon = "￥ ";
                icon = "￥ ";
                UILabel priceOrigi = good.transform.FindChild("Price/Ori/Tex").GetComponent<UILabel>();
                UILabel priceCur = good.transform.FindChild("Price/Cur/Tex").GetComponent<UILabel>();
                UILabel priceOff = good.transform.FindChild("Price/Off/Tex").GetComponent<UILabel>();
                if (priceOrigi != null)
                {
                    priceOrigi.text = icon + payData.price.ToString();
                }
                if (priceCur != null)
                {
                    priceCur.text = icon + payData.discount_price.ToString();
                }
                if (priceOff != null)
                {
                    // Shows the discounted share of the original price, not the saving: 6 against
                    // 12 gives 50%.
                    priceOff.text = (payData.discount_price / payData.price) * 100 + "%";
                }
                //Item
                Transform icons = good.transform.FindChild("Item");
                Database.Item source = Database.Item.Get(info.m_itemid);
                if(source != null)
                {
                    // A new GoodGrid is parented under the row's Item node, with its transform
                    // reset and the grid's layer applied.
                    GoodGrid gtemp = GoodGrid.Create(source, info.m_itemNum);
                    gtemp.SetBind(info.m_isBind);
                    gtemp.gameObject.name = "Grid_" + i;
                    Transform gridTransform = gtemp.transform;
                    gridTransform.parent = icons;
                    gridTransform.localPosition = Vector3.zero;
                    gridTransform.localRotation = Quaternion.identity;
                    gridTransform.localScale = Vector3.one;
                    gtemp.gameObject.layer = grid.gameObject.layer;
                }
                Transform buyButton = good.transform.FindChild("Buy");
                if (buyButton != null)
                {
                    UIEventListener listener = UIEventListener.Get(buyButton.gameObject);
                    listener.onClick = OnClickBuy;
                    // The pay entry is stored on the button's listener so OnClickBuy can read it
                    // back.
                    listener.parameter = payData;
                }
            }
        }
        // Repositions the grid and resets the scroll view after the rows change.
        if (grid != null)
        {
            grid.repositionNow = true;
        }
        if (sc != null)
        {
            sc.ResetPosition();
        }
    }


    protected void OnClickClose(GameObject go)
    {
        Close();
    }
    /// <summary>
    /// Reads the TPayData stored on the clicked button and asks for confirmation; only the OK
    /// button calls RechargeData.Pay and closes the panel. The message shows the discounted price
    /// in red and, when the item is found in the item table, the item as a colored "name x count".
    /// </summary>
    protected void OnClickBuy(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        TPayData pd = listener != null ? listener.parameter as TPayData : null;
        if (pd != null && m_data != null && m_data.m_props != null)
        {
            ButtonInformation okBtn = new ButtonInformation();
            ButtonInformation noBtn = new ButtonInformation();

            okBtn.buttonName = Singleton<Locale.TextManager>.Instance.GetText((Locale.TextDef)208258);
            noBtn.buttonName = Singleton<Locale.TextManager>.Instance.GetTextCancel();

            okBtn.buttonDelegate = (o) =>
            {
                RechargeData.Pay(pd);
                Close();
            };
            string iteminfo = string.Empty;
            TPropsInfo info = null;
            m_data.m_props.TryGetValue(pd.item, out info);
            Database.Item source = info != null ? Database.Item.Get(info.m_itemid) : null;
            if (source != null)
            {
                iteminfo = string.Format("[{0}]{1}x{2}[-]", Goods.GoodsValue.GetRGBColor(source.quality), source.name, info.m_itemNum);
            }

            string text = Singleton<Locale.TextManager>.Instance.GetText((Locale.TextDef)253643);
            text = string.Format(text, "[ff0000]" + pd.discount_price + "[-]", iteminfo);
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, text, okBtn, noBtn, 0, MsgPriority.Low, true);
        }
    }
    /// <summary>
    /// Flips the toggle and shows the Select mark while it is set; the choice takes effect in
    /// OnPreDestroy.
    /// </summary>
    protected void OnClickChoose(GameObject go)
    {
        m_disableNextPush = !m_disableNextPush;
        Transform sel = transform.FindChild("Anchor/Choose/Select");
        if (sel)
        {
            sel.gameObject.SetActive(m_disableNextPush);
        }
    }
}
