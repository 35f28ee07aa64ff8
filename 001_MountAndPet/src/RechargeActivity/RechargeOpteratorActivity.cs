using UnityEngine;

// A page of the recharge activity hub showing one server campaign (GS2U_RequestChargeOrUseListAck)
// of the type it was made for.
public class RechargeOpteratorActivity : MonoBehaviour
{
    // Campaign types: the hub asks the server for each type from Start up to, not including, Charge.
    public enum TType
    {
        Start = 1,
        Charge = 4,
    }

    private int m_type = 0;

    public void SetType(int type)
    {
        m_type = type;
        SetupUI();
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
    }
}
