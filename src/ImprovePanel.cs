using Common;
using Network;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The equipment improve screen. Its refining tab is the EquipRefiningPanel under
/// "Anchor/EquipRefining"; the refine results the server sends go to EquipRefiningManager while
/// the screen is open.
/// </summary>
public class ImprovePanel : UIScene
{
    public const string Path = "UI/Panel/Improve/ImprovePanel";

    private EquipRefiningPanel m_equipRefining;
    private NetMessageReg m_msgReg;

    public EquipRefiningPanel equipRefining
    {
        get { return m_equipRefining; }
    }

    public static ImprovePanel Open()
    {
        return UIManager.Instance.OpenScene<ImprovePanel>(Path);
    }

    void Awake()
    {
        m_equipRefining = GetChildComponent<EquipRefiningPanel>("Anchor/EquipRefining");
        UIEventListener.Get(GetChild("Anchor/Close")).onClick = delegate(GameObject go)
        {
            UIManager.Instance.CloseScene(this);
        };
        m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_EquipRefineResult>(OnNetMessage));
    }

    new void Start()
    {
        base.Start();
        m_equipRefining.ComponentStart();
        m_equipRefining.SetGold((uint)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Gold));
        m_equipRefining.SetBindGold((uint)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.BindGold));
    }

    protected override void OnPreDestroy()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
    }

    // A code other than 0 is the error the server refused with.
    void OnNetMessage(GS2U_EquipRefineResult msg)
    {
        if (msg.m_code != 0)
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, GameLogic.ErrorDesc.GetText(msg.m_code, null));
            return;
        }
        Singleton<EquipRefiningManager>.Instance.OnRefiningResult(msg.m_type, msg.m_level);
    }
}
