/*
 * Requests one role's RP info from the server and routes the replies to the RPAttribute panel. A
 * lookup records the role ID and name, then sends a request. The result handler fills the panel
 * only when the reply's role ID matches the last requested one, so a late reply for an earlier
 * lookup is dropped. Impression and praise replies go to whichever panel is already cached, and
 * praise replies also update the king attribute panel. Handlers are registered in Initialize and
 * released in Uninitialize.
 */
using Network;
using Network.Messages;
using PelnoTra;
using Common;
using DGame;

public class LookInfoRPAttribute : Singleton<LookInfoRPAttribute>
{
    RPAttribute rpPanel;
    NetMessageReg msgReg;
    /// <summary>
    /// Last requested role, compared against each incoming result; a new lookup overwrites it and
    /// so invalidates replies still pending for the previous one.
    /// </summary>
    ulong roleId;
    string roleName;
    string m_readingImpression;

    public void LookRPInfoByCode(ulong roleId, string name)
    {
        this.roleId = roleId;
        this.roleName = name;
        SendLookMsg(roleId);
    }
    public void LookRPInfoByCharacter(Character character)
    {
        // When the character or its props are null nothing is sent, and the previous roleId and
        // roleName stay in place.
        if (character != null && character.props != null)
        {
            this.roleId = character.props.GetBaseProp<ulong>(RolebaseAttribute.RoleID);
            this.roleName = character.props.GetBaseProp<string>(RolebaseAttribute.Name);
            SendLookMsg(roleId);
        }
    }
    void SendLookMsg(ulong roleId)
    {
        U2GS_LookRPInfo_Request msg = new U2GS_LookRPInfo_Request();
        msg.m_roleID = (roleId);
        Networker.Instance.SendMessage(msg);
    }

    #region NetMsg

    private void OnNetMessage(GS2U_LookRPInfo_Result msg)
    {
        if (msg.m_roleID == roleId)
        {
            SetRPInfoPanel(msg, roleName);
        }
    }

    private void OnNetMessage(GS2U_AddImpressionResult msg)
    {
        if (rpPanel != null)
        {
            rpPanel.AddImpressionSucc();
        }
    }

    private void OnNetMessage(GS2U_AddPraise msg)
    {
        if (rpPanel != null)
        {
            rpPanel.PraiseSucc();
        }

        KingAttributePanel KingPanel = SinglePanelMgr.Instance.TryGetKingAttributePanel;
        if (KingPanel != null)
        {
            KingPanel.addPaiseNum();
        }
    }
    #endregion

    void SetRPInfoPanel(GS2U_LookRPInfo_Result info, string name)
    {
        if (rpPanel == null)
        {
            // The panel is looked up once and cached, so later results reuse the same reference.
            rpPanel = Game.GlobalUI.sharedInstance.Get<RPAttribute>(Game.GlobalUI.GroupId.Default);
        }
        if (rpPanel != null)
        {
            rpPanel.SetAttribute(info, name);
        }
    }

    public void InitLoadingPhoto(UpLoadingPhoto msg)
    {
        // Unlike SetRPInfoPanel, this fetches the panel on every call and overwrites the cached
        // reference, even with null.
        rpPanel = Game.GlobalUI.sharedInstance.TryGet<RPAttribute>(Game.GlobalUI.GroupId.Default);
        if (rpPanel != null)
        {
            rpPanel.InitLoadingPhoto(msg);
        }
    }

    #region override

    public override void Initialize()
    {
        msgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_LookRPInfo_Result>(OnNetMessage),
            NetMessageReg.Bind<GS2U_AddImpressionResult>(OnNetMessage),
            NetMessageReg.Bind<GS2U_AddPraise>(OnNetMessage)
            );
    }

    public override void Uninitialize()
    {
        if (msgReg != null)
        {
            // Nulling after Dispose makes a repeated Uninitialize call do nothing.
            msgReg.Dispose();
            msgReg = null;
        }
    }
    #endregion
}
