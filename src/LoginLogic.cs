using System.Collections;
using Common;
using Common.GameManager;
using Locale;
using Network;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The login brain: the chosen platform login, the login data, the login server (LS) and game
/// server (GS) replies up to the chosen player, the heartbeat ticker and the login step boxes.
/// </summary>
public class LoginLogic : Singleton<LoginLogic>
{
    // The protocol version the client speaks (the one U2LS_Login_Normal sends as m_versionPro).
    public const int ProtocolVersion = 308;

    // The login server's refusals (LS2U_LoginResult.m_result; 0 takes the login): the account, the
    // client's protocol version or its resource version.
    public const sbyte LSRefusedAccount = 1;
    public const sbyte LSRefusedProtocol = 2;
    public const sbyte LSRefusedResVersion = 3;

    // Seconds between two heartbeats to the GS.
    public const float HeartBeatInterval = 10f;

    public LoginInfo loginInfo = new LoginInfo();

    private LoginFunc m_loginFunc;
    private NetMessageReg m_lsReg;
    private NetMessageReg m_gsReg;
    private Coroutine m_loginTicker;

    // The step box on screen, if any.
    private static MessageBoxPanel ms_stepBox;

    /// <summary>
    /// The current state of the tick scene; Default before the scene exists.
    /// </summary>
    public static GameStateId getCurrentGameStateID
    {
        get
        {
            IGameScene scene = GameSceneManager.sharedInstance.GetCurrentTickScene();
            GameStateBase state = scene != null ? scene.GetCurrentState() as GameStateBase : null;
            return state != null ? state.GetStateId() : GameStateId.Default;
        }
    }

    /// <summary>
    /// A device with the platform SDK signs in through it; a desktop takes the account on the login
    /// panel. A saved account means the player has logged in before, so the login runs on its own.
    /// </summary>
    public void InitPlatformLoginMethod()
    {
        if (IsMobilePlatform())
        {
            m_loginFunc = new LoginFuncMobile();
        }
        else
        {
            m_loginFunc = new LoginFuncNormal();
        }
        loginInfo.autoLogin = !string.IsNullOrEmpty(PlayerSetting.GetPlayerSettings_str(GamePlayerSettings.Player_string_Account));
        LogToFile(string.Format("Platform login method {0}, autoLogin {1}", m_loginFunc.GetType().Name, loginInfo.autoLogin));
    }

    // The platforms that sign in through the platform SDK.
    public static bool IsMobilePlatform()
    {
        return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
    }

    public void PlatformLoginPanel()
    {
        m_loginFunc.PlatformLoginPanel();
    }

    /// <summary>
    /// The platform's answer: the SDK's JSON reply on a device, the typed account on a desktop. Empty
    /// means the player cancelled; otherwise the login goes on to the server list.
    /// </summary>
    public void OnPlatformLoginResult(string result)
    {
        ClearStopLoginStepBox();
        if (string.IsNullOrEmpty(result))
        {
            LogToFile("Platform login cancelled");
            StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), TextManager.GetText_S(TextDef.login_platformInterfaceLoginCancel));
            return;
        }
        loginInfo.platformLoginResult = result;
        GameLoginModule.DoLoadLoginServerList();
    }

    /// <summary>
    /// Connects to the chosen login server and sends the login request.
    /// </summary>
    public void LoginLS()
    {
        m_loginFunc.AdaptConnAddress();
        LogToFile(string.Format("Login LS {0}:{1}", Networker.Instance.m_ip, Networker.Instance.m_port));
        if (!Networker.Instance.Connect())
        {
            StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), TextManager.GetText_S(TextDef.login_connTimeoutMsg));
            return;
        }
        m_loginFunc.PlatformLogin(loginInfo.platformLoginResult);
    }

    #region LS

    public void IntiLoginPanelInvolveFuncs()
    {
        UnIntiLoginPanelInvolveFuncs();
        m_lsReg = new NetMessageReg(
            NetMessageReg.Bind<LS2U_LoginResult>(OnLoginResult),
            NetMessageReg.Bind<LS2U_GameLineServerList>(OnGameLineServerList));
    }

    public void UnIntiLoginPanelInvolveFuncs()
    {
        if (m_lsReg != null)
        {
            m_lsReg.Dispose();
            m_lsReg = null;
        }
    }

    // The platform login gets the same LS replies as the account login.
    public void IntiPlatformLoginPanelInvolveFuncs()
    {
        IntiLoginPanelInvolveFuncs();
    }

    public void UnIntiPlatformLoginPanelInvolveFuncs()
    {
        UnIntiLoginPanelInvolveFuncs();
    }

    private void OnLoginResult(LS2U_LoginResult msg)
    {
        if (msg.m_result != 0)
        {
            LogErrorToFile(string.Format("LS login refused: result {0} [{1}]", msg.m_result, msg.m_msg));
            Networker.Instance.Close();
            if (msg.m_result == LSRefusedProtocol || msg.m_result == LSRefusedResVersion)
            {
                // The servers are at a newer level: the update state checks the version again.
                ResourcePatch.g_updateToNewResLeve = true;
                StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), TextManager.GetText_S(TextDef.login_needUpdateGame), false);
                return;
            }
            // The saved account is refused: the start screen and the login panel take another.
            loginInfo.autoLogin = false;
            StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), TextManager.GetText_S(TextDef.login_authenticateFailed));
            return;
        }
        LogToFile(string.Format("LS login OK: account {0} id {1}", loginInfo.accountName, msg.m_accountID));
        loginInfo.accountID = msg.m_accountID;
        loginInfo.SyncLoginGSData(msg.m_identity, loginInfo.GSLineID);

        // The server that took the login is the one the next start goes to.
        GameLauncher.ServerListLauncher.LSInfo ls = loginInfo.selectedLSInfo;
        if (ls != null)
        {
            PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_LastLoginLSIP, ls.ip);
            PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_LastLoginLSID, ls.serverid);
            PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_LastLoginLSPort, ls.port);
        }
        PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_Account, loginInfo.accountName);

        Networker.Instance.SendMessage(new U2LS_RequestGSLine());
    }

    // The line kept from an earlier login, else the first; the GS of that line is logged in to.
    private void OnGameLineServerList(LS2U_GameLineServerList msg)
    {
        loginInfo.gameServerList = msg;
        if (msg.m_gameServers == null || msg.m_gameServers.Count == 0)
        {
            LogErrorToFile("Line list is empty");
            Networker.Instance.Close();
            StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), TextManager.GetText_S(TextDef.login_serverListGSDownLoadFailedMsg));
            return;
        }
        if (loginInfo.m_CurLineIndex < 0 || loginInfo.m_CurLineIndex >= msg.m_gameServers.Count)
        {
            loginInfo.m_CurLineIndex = 0;
        }
        GameServerInfo line = msg.m_gameServers[loginInfo.m_CurLineIndex];
        LogToFile(string.Format("Line list: {0} lines, line {1} [{2}] at {3}:{4}", msg.m_gameServers.Count, line.m_lineid, line.m_name, line.m_ip, line.m_port));
        LoginGS(line);
    }

    #endregion LS

    #region GS

    private void LoginGS(GameServerInfo line)
    {
        loginInfo.SyncLoginGSData(loginInfo.identity, line.m_lineid.ToString());
        Networker.Instance.m_ip = line.m_ip;
        Networker.Instance.m_port = line.m_port;
        if (!Networker.Instance.Connect())
        {
            StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), TextManager.GetText_S(TextDef.login_connTimeoutMsg));
            return;
        }
        if (m_gsReg == null)
        {
            m_gsReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_LoginResult>(OnGSLoginResult),
                NetMessageReg.Bind<GS2U_SessionKey>(OnSessionKey),
                NetMessageReg.Bind<GS2U_UserPlayerList>(OnUserPlayerList),
                NetMessageReg.Bind<GS2U_CreatePlayerResult>(OnCreatePlayerResult),
                NetMessageReg.Bind<GS2U_SelPlayerResult>(OnSelPlayerResult),
                NetMessageReg.Bind<GS2U_Error>(GameLogic.ErrorDesc.OnGS2U_Error),
                NetMessageReg.Bind<GS2U_TipsError>(GameLogic.ErrorDesc.OnGS2U_TipsError));
        }

        U2GS_RequestLogin req = new U2GS_RequestLogin();
        req.m_accountID = loginInfo.accountID;
        req.m_key = loginInfo.identity;
        req.m_protocolVer = ProtocolVersion;
        loginInfo.reConnData_GS.accountID = req.m_accountID;
        loginInfo.reConnData_GS.key = req.m_key;
        loginInfo.reConnData_GS.protocolVer = req.m_protocolVer;
        Networker.Instance.SendMessage(req);
    }

    private void OnGSLoginResult(GS2U_LoginResult msg)
    {
        if (msg.m_result != 0)
        {
            LogErrorToFile(string.Format("GS login refused: result {0}", msg.m_result));
            Networker.Instance.Close();
            StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), TextManager.GetText_S(TextDef.login_authenticateFailed));
            return;
        }
        LogToFile(string.Format("GS login OK: account {0}", loginInfo.accountID));
        StartLoginTicker();
    }

    // The GS hands a new key for a later reconnect; the old one is given back with the new.
    private void OnSessionKey(GS2U_SessionKey msg)
    {
        U2GS_SessionKeyAck ack = new U2GS_SessionKeyAck();
        ack.m_oldKey = loginInfo.reConnData_GS.key;
        ack.m_newKey = msg.m_key;
        loginInfo.reConnData_GS.key = msg.m_key;
        Networker.Instance.SendMessage(ack);
    }

    // In the login state the list leads to creating or choosing a player; after a creation it
    // holds the new player, who is then chosen.
    private void OnUserPlayerList(GS2U_UserPlayerList msg)
    {
        loginInfo.tempUserPlayerList = msg;
        LogToFile(string.Format("Player list: {0} players", msg.m_info != null ? msg.m_info.Count : 0));
        GameStateId current = getCurrentGameStateID;
        if (current == GameStateId.Login)
        {
            GameLoginModule.ChangeCharacterSelectList();
        }
        else if (current == GameStateId.CreatePlayer && msg.m_info != null && msg.m_info.Count > 0)
        {
            GameSceneManager.sharedInstance.GetCurrentTickScene().ChangeToState<GameStateId>(GameStateId.SelectPlayer, msg.m_info, ReservedAction.ExitOne);
        }
    }

    private void OnCreatePlayerResult(GS2U_CreatePlayerResult msg)
    {
        if (msg.m_errorCode != 0)
        {
            LogErrorToFile(string.Format("Create player refused: error {0}", msg.m_errorCode));
            StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), GameLogic.ErrorDesc.GetText((uint)msg.m_errorCode, null) ?? msg.m_errorCode.ToString());
            return;
        }
        LogToFile(string.Format("Created player {0}", msg.m_roleID));
    }

    private void OnSelPlayerResult(GS2U_SelPlayerResult msg)
    {
        if (msg.m_result != 0)
        {
            LogErrorToFile(string.Format("Select player refused: result {0}", msg.m_result));
            StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), GameLogic.ErrorDesc.GetText((uint)msg.m_result, null) ?? msg.m_result.ToString());
            return;
        }
        LogToFile("Player selected, loading the scene");
        GameSceneManager.sharedInstance.GetCurrentTickScene().ChangeToState<GameStateId>(GameStateId.SceneLoading, null, ReservedAction.ExitOne);
    }

    #endregion GS

    #region Ticker

    private void StartLoginTicker()
    {
        StopLoginTicker();
        m_loginTicker = Root.coro.StartCoroutine(LoginTicker());
    }

    public void StopLoginTicker()
    {
        if (m_loginTicker != null)
        {
            Root.coro.StopCoroutine(m_loginTicker);
            m_loginTicker = null;
        }
    }

    private IEnumerator LoginTicker()
    {
        while (true)
        {
            yield return new WaitForSeconds(HeartBeatInterval);
            U2GS_HeartBeat beat = new U2GS_HeartBeat();
            beat.m_time = (uint)Time.time;
            beat.m_version = ProtocolVersion;
            Networker.Instance.SendMessage(beat);
        }
    }

    #endregion Ticker

    /// <summary>
    /// Drops the LS and GS replies and then the link, so the close is not taken for a lost connection.
    /// </summary>
    public void DeleteNetStateListener()
    {
        UnIntiLoginPanelInvolveFuncs();
        if (m_gsReg != null)
        {
            m_gsReg.Dispose();
            m_gsReg = null;
        }
        Networker.Instance.Close();
    }

    public void ReleaseData()
    {
        loginInfo.ClearData();
    }

    // Reconnecting goes through the login again: closeTips closes the step box, and the updating
    // mask is put up (mask) or lifted; showTips is not read.
    public void MaskConstReconnectTipsPanel(bool mask, bool showTips, bool closeTips)
    {
        if (closeTips)
        {
            ClearStopLoginStepBox();
        }
        if (mask)
        {
            PanelTool.MaskUpdatingPanel(true);
        }
        else
        {
            PanelTool.UN_MaskPanel();
        }
    }

    #region Boxes

    /// <summary>
    /// The box of a stopped login step: content with one button, captioned title, that takes the
    /// player back to the start screen, through the login state or (toLoginState false) the update
    /// state. Only one is shown at a time, over any other box.
    /// </summary>
    public static void StopLoginStepBox(string title, string content = "", bool toLoginState = true)
    {
        ClearStopLoginStepBox();
        LogToFile(string.Format("Login step box: [{0}] {1}", title, content));
        ButtonInformation button = new ButtonInformation();
        button.buttonName = title;
        button.buttonDelegate = _go => { ms_stepBox = null; QuitToStartGame(null, toLoginState); };
        ms_stepBox = Singleton<UIManager>.Instance.OpenScene<MessageBoxPanel>(MessageBoxPanel.Path, true, true);
        ms_stepBox.Show(MsgType.SystemMsg, content, button, null, 0);
    }

    /// <summary>
    /// Shows the step box after delay seconds, in place of any box shown meanwhile.
    /// </summary>
    public IEnumerator StopLoginStepBox_NoConflict(float delay, string content)
    {
        yield return new WaitForSeconds(delay);
        StopLoginStepBox(Singleton<TextManager>.Instance.GetTextConfirm(), content);
    }

    public static void ClearStopLoginStepBox()
    {
        if (ms_stepBox != null)
        {
            Singleton<UIManager>.Instance.CloseScene(ms_stepBox);
        }
        ms_stepBox = null;
    }

    public static void TwoWaySelectBox(string content, string btn1Name, UIEventListener.VoidDelegate btn1, string btn2Name, UIEventListener.VoidDelegate btn2)
    {
        ButtonInformation first = new ButtonInformation();
        first.buttonName = btn1Name;
        first.buttonDelegate = go => btn1(go);
        ButtonInformation second = new ButtonInformation();
        second.buttonName = btn2Name;
        second.buttonDelegate = go => btn2(go);
        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, content, first, second, 0, MsgPriority.Low, true);
    }

    #endregion Boxes

    /// <summary>
    /// Back to the start screen: through the login state, keeping the login data (toLoginState),
    /// or through the update state, releasing it.
    /// </summary>
    public static void QuitToStartGame(object arg, bool toLoginState)
    {
        LoginFunc func = Singleton<LoginLogic>.Instance.m_loginFunc;
        Root.coro.StartCoroutine(toLoginState ? func.QuitToLoginState(arg) : func.QuitToUpdateState(arg));
    }

    public static void LogToFile(string msg)
    {
        ULogFile.sharedInstance.LogEx("RunningLog", "LoginLogic. {0}", msg);
    }

    public static void LogErrorToFile(string msg)
    {
        ULogFile.sharedInstance.LogErrorEx("RunningLog", "LoginLogic. {0}", msg);
    }
}
