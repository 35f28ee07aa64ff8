using System.Collections.Generic;
using Network.Messages;


/// <summary>
/// Data for Reconnecting To Last Game Server.
/// </summary>
public class ReConnectGameServerData
{
    public ulong        accountID;
    public ulong        roleID;
    public string       key;
    public int          protocolVer;
};

/// <summary>
/// Data for Logining.
/// </summary>
public class LoginInfo
{
    /// <summary>
    /// Raw platform login JSON; the userID getter parses it again on every read.
    /// </summary>
    public string platformLoginResult = string.Empty;

	/* 用于登录断线 */
	private string m_loginAccount = string.Empty;

    /// <summary>
    /// 大 LoginServer List.
    /// </summary>
    public GameLauncher.ServerListLauncher.LSInfo selectedLSInfo = null;

    /// <summary>
    /// 大 GameServerLineList.
    /// </summary>
    public LS2U_GameLineServerList gameServerList = null;

    /// <summary>
    /// 大 UserPlayerList.
    /// </summary>
    public GS2U_UserPlayerList tempUserPlayerList = null;

    /// <summary>
    /// ACCOUNT's ID.use for login GS.
    /// </summary>
    public ulong accountID = 0;    
    
    /// <summary>
    /// 身份校验
    /// </summary>
    public string identity;

    /// <summary>
    /// 身份校验_last
    /// </summary>
    public string identity_last;
    
    /// <summary>
    /// it's for logging in(currentlly it's not uesful because we have only one GS.)
    /// </summary>
    public string GSLineID;

    /// <summary>
    /// it's for logging in(currentlly it's not uesful because we have only one GS.)
    /// </summary>
    public string GSLineID_last;

    public string accountName = string.Empty;

    /// <summary>
    /// 大 UserID.
    /// </summary>
    private string m_userID;
    
    /// <summary>
    /// Get Or Set Value of UserID.
    /// </summary>
    public string userID
    {
        // Returns the userID field from platformLoginResult and overwrites m_userID each time.
        // Empty, unparsable or missing input gives an empty string, so a value set through the
        // setter is never returned.
        get 
        {
            try
            {
                if (!string.IsNullOrEmpty(platformLoginResult))
                {
                    SimpleJSON.JSONNode node = SimpleJSON.JSON.Parse(platformLoginResult);
                    if (node != null)
                    {
                        SimpleJSON.JSONNode userID = node["userID"];
                        if (userID != null)
                        {
                            m_userID = userID.Value;
                            LoginLogic.LogToFile(string.Format("Get userID Successed : userID is : [{0}]", m_userID));
                            return m_userID;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                LoginLogic.LogToFile(string.Format("Get userID Exception : [{0}]", e.ToString()));
            }

            m_userID = string.Empty;
            LoginLogic.LogToFile("Cant not get userID, it is NULL or EMPTY");
            return m_userID;
        }
        set { m_userID = value; }
    }
    
    /// <summary>
    /// 当前选中LoginServer的敏感性.
    /// </summary>
    public bool currentLoginServerCensor = false;

    /// <summary>
    /// 上次登录设备
    /// </summary>
    public ReConnectGameServerData reConnData_GS = new ReConnectGameServerData();

    /// <summary>
    /// [DO. DEPRECATED. USED FOR REDUNDANT PURPOSES ONLY.]
    /// 是否是从Game Server端断开连接的.
    /// </summary>
    private bool m_isReConnToGS = false;

    /// <summary>
    /// [DO. DEPRECATED. USED FOR REDUNDANT PURPOSES ONLY.]
    /// GET Or SET isReConnToGS/
    /// </summary>
    public bool isReConnToGS
    {
        get
        {
            return this.m_isReConnToGS;
        }
        // isReConnToGS and isChangeGSLine are mutually exclusive; setting either one to true
        // clears the other.
        set
        {
            this.m_isReConnToGS = value;
            if (this.m_isReConnToGS)
            {
                this.m_isChangeGSLine = false;
            }
        }
    }
    
    /// <summary>
    /// 是否是切换Game Server线路.
    /// </summary>
    private bool m_isChangeGSLine = false;

    /// <summary>
    /// GET Or SET isChangeGSLine/
    /// </summary>
    public bool isChangeGSLine
    {
        get
        {
            return this.m_isChangeGSLine;
        }
        set
        {
            this.m_isChangeGSLine = value;
            if (this.m_isChangeGSLine)
            {
                this.m_isReConnToGS = false;
            }
        }
    }

    public int m_CurLineIndex = -1;

    public ChangeLineType m_ChangeType = ChangeLineType.CHANGELINENULL;

    // 线路状态拓展
    public bool areaInfoInited = false;

    public List<int> m_LineIndex;

    // 自动登录游戏
    public bool autoLogin = false;

    /// <summary>
    /// Step Change, Sync Last Login GS Data.
    /// </summary>
    public void SyncLoginGSData(string curIdentity, string curGSLineID)
    {
        // Moves the current identity and line into the _last fields before storing the new values,
        // so InverseLoginGSData can swap them back.
        this.identity_last = this.identity;
        this.identity = curIdentity;

        this.GSLineID_last = this.GSLineID;
        this.GSLineID = curGSLineID;
    }

    /// <summary>
    /// Step Change, Inverse Login GS Data.
    /// </summary>
    public void InverseLoginGSData()
    {
        // Swaps the current and last values; calling this twice restores the original state.
        string lastIdentity = this.identity;
        this.identity = this.identity_last;
        this.identity_last = lastIdentity;

        string lastGSLineID = this.GSLineID;
        this.GSLineID = this.GSLineID_last;
        this.GSLineID_last = lastGSLineID;
    }

    /// <summary>
    /// Clear current LoginData. Needed when Quit To LoginState.
    /// </summary>
    public void ClearData()
    {
        this.gameServerList = null;
        this.tempUserPlayerList = null;

        this.currentLoginServerCensor = false;
        this.m_isReConnToGS = false;
        this.m_isChangeGSLine = false;
        if (null != m_LineIndex)
        {
            this.m_LineIndex.Clear();
            this.m_LineIndex = null;
        }
        this.m_ChangeType = ChangeLineType.CHANGELINENULL;
        this.areaInfoInited = false;
        this.autoLogin = false;
    }
}
