using System.Collections.Generic;
using Network;
using Network.Messages;
using UnityEngine;

// A page of the recharge activity hub showing one server campaign (GS2U_RequestChargeOrUseListAck)
// of the type it was made for: its name, its rules and a claim button on each rule not yet taken.
public class RechargeOpteratorActivity : MonoBehaviour
{
    // Campaign types: the hub asks the server for each type from Start up to, not including, Charge.
    public enum TType
    {
        Start = 1,
        Charge = 4,
    }

    private int m_type = 0;

    void Awake()
    {
        Game.Sig.OperatorActivity.slot_OnRecvActivity += OnRecvActivity;
        Game.Sig.OperatorActivity.slot_OnRecvGetRewardAck += OnGetRewardAck;
    }

    void OnDestroy()
    {
        Game.Sig.OperatorActivity.slot_OnRecvActivity -= OnRecvActivity;
        Game.Sig.OperatorActivity.slot_OnRecvGetRewardAck -= OnGetRewardAck;
    }

    public void SetType(int type)
    {
        m_type = type;
        SetupUI();
    }

    void OnRecvActivity(int type)
    {
        if (type == m_type)
        {
            SetupUI();
        }
    }

    void OnGetRewardAck(int type, int ruleID)
    {
        OnRecvActivity(type);
    }

    void SetupUI()
    {
        RechargeActivityPanel.TActivityData data = RechargeActivityPanel.GetData(m_type);
        if (data == null)
        {
            return;
        }
        Transform name = transform.Find("Name");
        UILabel nameLabel = name != null ? name.GetComponent<UILabel>() : null;
        if (nameLabel != null)
        {
            nameLabel.text = data.m_info.m_activityName;
        }
        Transform desc = transform.Find("Desc");
        UILabel descLabel = desc != null ? desc.GetComponent<UILabel>() : null;
        if (descLabel != null)
        {
            descLabel.text = data.m_info.m_activityDesc;
        }
        SetupRules(data.m_info.m_ruleInfoList);
    }

    // One row a rule, named after its id, reusing the rows already made.
    void SetupRules(List<ChargeOrUseRuleInfo> rules)
    {
        Transform grid = transform.Find("Rules/Grid");
        if (grid == null || grid.childCount == 0)
        {
            return;
        }
        GameObject template = grid.GetChild(0).gameObject;
        for (int i = 0; i < rules.Count; ++i)
        {
            GameObject row = i < grid.childCount ? grid.GetChild(i).gameObject : NGUITools.AddChild(grid.gameObject, template);
            row.SetActive(true);
            row.name = rules[i].m_ruleID.ToString();
            SetupRule(row.transform, rules[i]);
        }
        for (int i = rules.Count; i < grid.childCount; ++i)
        {
            grid.GetChild(i).gameObject.SetActive(false);
        }
        UIGrid uiGrid = grid.GetComponent<UIGrid>();
        if (uiGrid != null)
        {
            uiGrid.Reposition();
        }
    }

    void SetupRule(Transform row, ChargeOrUseRuleInfo rule)
    {
        Transform cond = row.Find("Cond");
        UILabel condLabel = cond != null ? cond.GetComponent<UILabel>() : null;
        if (condLabel != null)
        {
            condLabel.text = string.Format(Locale.TextManager.GetText_S(Locale.TextDef.TD115441), rule.m_diamon);
        }
        Transform get = row.Find("Get");
        if (get != null)
        {
            get.gameObject.SetActive(!rule.m_hasTake);
            UIEventListener.Get(get.gameObject).onClick = go => Claim(rule.m_ruleID);
        }
        Transform taken = row.Find("Geted");
        if (taken != null)
        {
            taken.gameObject.SetActive(rule.m_hasTake);
        }
    }

    // The server answers with GS2U_GetChargeOrUseGiftAck, refusing a rule not reached.
    void Claim(byte ruleID)
    {
        U2GS_GetChargeOrUseGift msg = new U2GS_GetChargeOrUseGift();
        msg.m_type = (byte)m_type;
        msg.m_ruleID = ruleID;
        Networker.Instance.SendMessage(msg);
    }
}
