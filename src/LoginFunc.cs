/*
 * Supplies the default login steps that platform subclasses override: opening the login view, and
 * building and sending the U2LS_Login_Normal request. It also handles leaving for the update or
 * login state. Both quit coroutines first disconnect through DisConnAndDataRelease, wait at least
 * one frame, then choose a state change from the current game state. AdaptConnAddress points the
 * networker at the chosen login server or, without one, the last saved one. VersionStructToDigital
 * turns version strings into the integers the request carries.
 */
using UnityEngine;
using Network;
using Network.Messages;
using System;
using System.Collections;
using SimpleJSON;
using PlatformHelper;
using Common;
using Common.GameManager;
using Common.CommonHelper;
using System.Security.Cryptography;
using Common.ResMgr;
using PelnoTra;

/// <summary>
/// 登录界面Normal方式最基础逻辑.
/// </summary>
public class LoginFunc
{
    /// <summary>
    /// Only checks that the singleton login panel exists and warns when it does not. It opens
    /// nothing itself.
    /// </summary>
    public virtual void PlatformLoginPanel(object obj = null)
    {
        LoginPanel l_loginPanel = Singleton<SinglePanelMgr>.Instance.loginPanel;
        if (l_loginPanel == null)
        {
            UnityEngine.Debug.LogWarning("PlatformLoginPanel.LOG : Cant open LoginPanel, plz check Game Resources [LoginPanel]");
            return;
        }
    }

    public virtual void PlatformLogin(string account)
    {
        /*** 游戏Account登录. ***/
        Debug.Log("Request Login With U2LS_Login_Normal");

        // Becomes true only after SendMessage returns. The finally block runs after either return,
        // so any exception while building or sending the request leads to the failure box.
        bool needStopLoginStep = false;

        try
        {
            /* Init LoginPanel InvolveFuncs. */
            Singleton<LoginLogic>.Instance.IntiLoginPanelInvolveFuncs();

            U2LS_Login_Normal req = new U2LS_Login_Normal();
            req.m_platformAccount = account;  //用户输入的账号
            req.m_platformName = "100";       //本地登陆，用于服务器区分平台的字段为100
            req.m_platformNickName = string.Empty;//此处为平台名称，普通客户端的昵称 即账号？
            req.m_time = 123123456;
            req.m_sign = "YOUR_LOCAL_LOGIN_SIGN";
            req.m_deviceId = SoftID.id;
            req.m_imei = string.Empty;
            req.m_idfa = string.Empty;
            req.m_mac = string.Empty;
            req.m_extParam = string.Empty;

            // Each version string becomes an integer, with the second argument as the fallback
            // when parsing fails.
            req.m_versionRes = VersionStructToDigital(Singleton<LocalVersion>.Instance.resVersion, 1);
            req.m_versionExe = VersionStructToDigital(Singleton<LocalVersion>.Instance.appVersion, 43);
            req.m_versionGame = VersionStructToDigital(Singleton<LocalVersion>.Instance.appVersion, 1);
            req.m_versionPro = 308;
            Networker.Instance.SendMessage(req);

            needStopLoginStep = true;

            return;
        }
        catch (Exception e)
        {
            Debug.Log(string.Format("Request Login LS Exception: {0}", e.ToString()));

            return;
        }
        finally 
        {
            if (!needStopLoginStep)
            {
                // The failure message is shown by a coroutine after 0.1 seconds rather than inline
                // from the finally block.
                Root.coro.StartCoroutine(
                    Singleton<LoginLogic>.Instance.StopLoginStepBox_NoConflict(0.1f, "Fatal Error! Send U2LS_Login_Normal FAILED")
                    );
            }
        }
    } 

    /// <summary>
    /// Quit To Update State : Disconnect To Login Server, And Quit Current State.
    /// </summary>
    /// <param name="arg"></param>
    /// <returns></returns>
    public virtual IEnumerator QuitToUpdateState(object arg = null)
    {
        // Unlike QuitToLoginState, this path also releases LoginLogic data, then waits a frame
        // before inspecting the state.
        DisConnAndDataRelease(true);

        yield return new WaitForEndOfFrame();
        LoginLogic.LogToFile("Quit To Update State -----");
        IGameScene currentScene = GameSceneManager.sharedInstance.GetCurrentTickScene();
        if (null != currentScene)
        {
            GameStateBase baseState = currentScene.GetCurrentState() as GameStateBase;
            if (null != baseState)
            {
                GameStateId curGameStateId = baseState.GetStateId();
                // When already in the Default state, the loading bar closes, and the state is
                // re-entered only when a further resource patch is available.
                if (curGameStateId == GameStateId.Default) 
                {
                    // 关闭读条
                    UIHelps.CloseOpenedUIPanel<LoadingPanel>();

                    if (ResourcePatch.canUpdateToNextRes())                //如果需要打补丁。 去打补丁
                    {
                        GameSceneManager.sharedInstance.GetCurrentTickScene().ChangeToState<GameStateId>(
                            GameStateId.Default, arg, ReservedAction.MODULE_UNLOAD
                            );
                    }
                }
                // 登录界面.
                else if (curGameStateId == GameStateId.Login ||
                    curGameStateId == GameStateId.CreatePlayer ||
                    curGameStateId == GameStateId.SelectPlayer)
                {
                    // From the login, create-player or select-player screens, the login module's
                    // tick is stopped before switching to Default.
                    GameLoginModule.StopTick();

                    GameSceneManager.sharedInstance.GetCurrentTickScene().ChangeToState<GameStateId>(
                        GameStateId.Default, arg, ReservedAction.MODULE_UNLOAD
                        );
                }
                else 
                {
                    // Any other state, such as World, first stops a running scene load. It then
                    // loads the main scene and waits three frames before the switch.
                    if (curGameStateId == GameStateId.SceneLoading)
                    {
                        SceneLoadingState.StopStep(arg);
                        yield return new WaitForEndOfFrame();
                    }

                    ResourcesUtils.LoadMainScene();
                    yield return new WaitForEndOfFrame();
                    yield return new WaitForEndOfFrame();
                    yield return new WaitForEndOfFrame();                    

                    GameSceneManager.sharedInstance.GetCurrentTickScene().ChangeToState<GameStateId>(
                        GameStateId.Default, arg, ReservedAction.MODULE_UNLOAD
                        );
                }
            }

            // Runs after whichever branch ran, as long as a current scene exists.
            CameraControl cameraControl = Scene.GetCameraControl();
            if (cameraControl != null) {
                GameObject.Destroy(cameraControl.gameObject);
            }
        }
    }

    /// <summary>
    /// Quit To LoginState
    /// </summary>
    /// <returns></returns>
    public virtual IEnumerator QuitToLoginState(object arg = null)
    {
        // Passes false, so LoginLogic data is kept here, unlike in QuitToUpdateState.
        DisConnAndDataRelease(false);

        yield return new WaitForEndOfFrame();
        LoginLogic.LogToFile("Quit To LoginS tate -----");
        GameStateId curGameStateId = LoginLogic.getCurrentGameStateID;
        // From World, the main scene is loaded and given three frames before re-entering Login,
        // and the camera control is removed. From Login, the state is re-entered after one more
        // frame. From any other state, nothing follows the disconnect.
        if (curGameStateId == GameStateId.World)
        {
            ResourcesUtils.LoadMainScene();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            GameSceneManager.sharedInstance.GetCurrentTickScene().ChangeToState<GameStateId>(
                GameStateId.Login, arg, ReservedAction.MODULE_UNLOAD
                );

            CameraControl cameraControl = Scene.GetCameraControl();
            if (cameraControl != null) {
                GameObject.Destroy(cameraControl.gameObject);
            }
        }
        else if (curGameStateId == GameStateId.Login)
        {
            yield return new WaitForEndOfFrame();
            GameSceneManager.sharedInstance.GetCurrentTickScene().ChangeToState<GameStateId>(
                GameStateId.Login, arg, ReservedAction.MODULE_UNLOAD
                );
        }
    }

    /// <summary>
    /// Emits the quit-to-login signal, removes the network state listener and stops the login
    /// ticker, in that order. Data is released only when releaseData is true.
    /// </summary>
    public void DisConnAndDataRelease(bool releaseData = false)
    {
        // Logout & UnLoad.
        Game.Sig.scene.emit_QuitToLogin();

        Singleton<LoginLogic>.Instance.DeleteNetStateListener();
        Singleton<LoginLogic>.Instance.StopLoginTicker();

        if (releaseData)
        {
            Singleton<LoginLogic>.Instance.ReleaseData();
        }
    }

    /// <summary>
    /// Adapt Server Address For Login Server(LS).
    /// </summary>
    /// <returns></returns>
    public virtual void AdaptConnAddress()
    {
        string str_ipAddr = string.Empty;
        string str_port = string.Empty;

        // A selected login server takes priority. Without one, the last saved IP and port from
        // player settings are used.
        if (null != Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo)
        {
            str_ipAddr = Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo.ip;
            str_port = Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo.port;
        }
        else
        {
            str_ipAddr = PlayerSetting.GetPlayerSettings_str(GamePlayerSettings.Player_string_LastLoginLSIP);
            str_port = PlayerSetting.GetPlayerSettings_str(GamePlayerSettings.Player_string_LastLoginLSPort);
        }

        int int_port_Login = -1;
        // The networker's address changes only when the port parses. A port such as "abc" or an
        // empty string leaves both IP and port unchanged.
        if (Int32.TryParse(str_port, out int_port_Login))
        {
            Network.Networker.Instance.m_ip = str_ipAddr; 
            Network.Networker.Instance.m_port = int_port_Login;
        }
    }

    /// <summary>
    /// Tries the string as a plain integer, then with its dots removed, then falls back: "12" gives
    /// 12, "1.2.3" gives 123, and "1.a" gives defaultValue. A null versionData fails the first
    /// parse and then throws at Replace.
    /// </summary>
    public static int VersionStructToDigital(string versionData, int defaultValue)
    {
        int ret;
        if (int.TryParse(versionData, out ret))
        {
            return ret;
        }

        if (int.TryParse(versionData.Replace(".", string.Empty), out ret))
        {
            return ret;
        }

        return defaultValue;
    }
}
