using System;
using System.Collections.Generic;
using Common;
using Network;
using Network.Messages;
using UnityEngine;
using Welfare;

// The welfare screen: a tab for each shown entry of WelfareManager (lit while it waits, grey when
// done) and the page of the chosen entry.
public class WelfarePanel : UIScene
{
    public const string Path = "UI/Panel/Welfare/WelfarePanel";

    // The seven-day slots run from CheckType.SevenDay to this one.
    private const int SevenDays = 7;

    private WelfareInfo m_curInfo = null;

    public static WelfarePanel Open()
    {
        WelfarePanel panel = UIManager.Instance.FindUISceneByType<WelfarePanel>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<WelfarePanel>(Path);
        }
        else
        {
            panel.gameObject.SetActive(true);
        }
        return panel;
    }

    void Awake()
    {
        Transform close = transform.Find("Anchor/Close");
        if (close != null)
        {
            UIEventListener.Get(close.gameObject).onClick = go => UIManager.Instance.CloseScene(this);
        }
        Transform signIn = transform.Find("Anchor/Pages/EveryDay/SignIn");
        if (signIn != null)
        {
            UIEventListener.Get(signIn.gameObject).onClick = go => Networker.Instance.SendMessage(new EveryDaySignIn());
        }
        signIn = transform.Find("Anchor/Pages/SevenDay/SignIn");
        if (signIn != null)
        {
            UIEventListener.Get(signIn.gameObject).onClick = go => SignSevenDay();
        }
        ResetUI();
    }

    // Rebuilds the tabs from the manager's entries, in its order; the open page stays when its
    // entry is still shown, else the first tab's page opens.
    public void ResetUI()
    {
        Transform grid = transform.Find("Anchor/List/Grid");
        if (grid == null || grid.childCount == 0)
        {
            return;
        }
        GameObject template = grid.GetChild(0).gameObject;
        List<WelfareInfo> infos = Singleton<WelfareManager>.Instance.m_dailyInfo;
        int shown = 0;
        WelfareInfo first = null;
        bool curShown = false;
        foreach (WelfareInfo info in infos)
        {
            if (info.showType == WelfareShowType.NoShow)
            {
                continue;
            }
            GameObject tab = shown < grid.childCount ? grid.GetChild(shown).gameObject : NGUITools.AddChild(grid.gameObject, template);
            ++shown;
            tab.SetActive(true);
            SetupTab(tab, info);
            first = first ?? info;
            curShown |= info == m_curInfo;
        }
        for (int i = shown; i < grid.childCount; ++i)
        {
            grid.GetChild(i).gameObject.SetActive(false);
        }
        UIGrid uiGrid = grid.GetComponent<UIGrid>();
        if (uiGrid != null)
        {
            uiGrid.Reposition();
        }
        ShowPage(curShown ? m_curInfo : first);
    }

    void SetupTab(GameObject tab, WelfareInfo info)
    {
        tab.name = info.type + "_" + info.param;
        Transform name = tab.transform.Find("Name");
        UILabel label = name != null ? name.GetComponent<UILabel>() : null;
        if (label != null)
        {
            label.text = info.name;
            label.color = info.showType == WelfareShowType.GrayShow ? Color.gray : Color.white;
        }
        Transform vfx = tab.transform.Find("Vfx");
        if (vfx != null)
        {
            vfx.gameObject.SetActive(info.showType == WelfareShowType.ShowAndVfx);
        }
        UICustomDataHolder.Get(tab).data = info;
        UIEventListener.Get(tab).onClick = go => ShowPage(UICustomDataHolder.Get(go).data as WelfareInfo);
    }

    // The entry's state changed: its tab shows the new state and the tabs take the new order.
    public void ChangeCheckState(WelfareInfo info)
    {
        ResetUI();
    }

    void ShowPage(WelfareInfo info)
    {
        m_curInfo = info;
        Transform pages = transform.Find("Anchor/Pages");
        if (pages == null)
        {
            return;
        }
        string pageName = info != null ? info.type.ToString() : string.Empty;
        foreach (Transform page in pages)
        {
            page.gameObject.SetActive(page.name == pageName);
        }
        Transform shown = pages.Find(pageName);
        if (shown == null)
        {
            return;
        }
        if (info.type == WelfareType.RechargeDay)
        {
            UnityUtils.RequireComponent<RechargeDay>(shown.gameObject);
        }
        else if (info.type == WelfareType.OperatorActivity)
        {
            UnityUtils.RequireComponent<OperatorActivity>(shown.gameObject).id = info.param;
        }
        else if (info.type == WelfareType.SevenDay)
        {
            SignInInfo[] slots = Singleton<WelfareManager>.Instance.m_checkInInfo;
            for (int day = (int)CheckType.SevenDay; day <= SevenDays; ++day)
            {
                if (slots[day] != null)
                {
                    SevenDayCheckState(day, (CheckState)slots[day].m_signState);
                }
            }
        }
    }

    // Signs the first seven-day slot not yet signed; the server says whether it is open today.
    void SignSevenDay()
    {
        SignInInfo[] slots = Singleton<WelfareManager>.Instance.m_checkInInfo;
        for (int day = (int)CheckType.SevenDay; day <= SevenDays; ++day)
        {
            if (slots[day] != null && slots[day].m_signState != (byte)CheckState.Checked)
            {
                SevenDaySignIn msg = new SevenDaySignIn();
                msg.m_dayCount = (byte)day;
                Networker.Instance.SendMessage(msg);
                return;
            }
        }
    }

    // A seven-day slot changed: its mark on the seven-day page shows the new state.
    public void SevenDayCheckState(int index, CheckState state)
    {
        Transform day = transform.Find("Anchor/Pages/SevenDay/Day" + index);
        if (day == null)
        {
            return;
        }
        foreach (Transform mark in day)
        {
            mark.gameObject.SetActive(mark.name == state.ToString());
        }
    }

    // The day's top-up or taken reward changed: the daily top-up page shows it.
    public void RechargeDailyChange(DayOfWeek day, uint rechargeMoney, uint getReward)
    {
        Transform page = transform.Find("Anchor/Pages/RechargeDay");
        RechargeDay recharge = page != null ? page.GetComponent<RechargeDay>() : null;
        if (recharge != null)
        {
            recharge.SetRechargeInfo(day, rechargeMoney, getReward);
        }
    }
}
