/*
 * Drives the game-server login flow as a small state machine: five LoginStates (start game,
 * platform login, server-list download, server-list display, character selection) are each mapped
 * to a QueueDelegateSystem whose steps are registered once in InitLoginQueueSystem. InitModule
 * builds the queues and then either resumes a reconnect or enters STARTGAME. OnUpdateModule ticks
 * the active queue every frame, and the static Do* helpers switch states by finding the current
 * GameLoginModule. The static ms_connCount counter is shared by the notice retries and the
 * server-list retries and is reset at the start of each. UnLoadModule stops the queue and closes
 * the panels and the main camera.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Common;
using Common.CommonHelper;
using Common.GameManager;
using PelnoTra;
using PelnoTra.SceneStateCharacterSelect;
using Locale;
using LogManager;
using Network;
using Network.Messages;
using UnityEngine;

//GS Login Module Class
public class GameLoginModule : LoginModule
{
    public GameLoginModule ()
        : base()
    { }

    #region QueueLoginSystem

    /// <summary>
    /// Maps each LoginStates value to its queue of steps; it is null until InitModule runs, and
    /// every null check on it turns ticking or state changes into no-ops before then.
    /// </summary>
    public QueueDataSystem<LoginStates, QueueDelegateSystem> allQueue;

    /// <summary>
    /// Retry counter shared by the notice download (STARTGAME) and the server-list download
    /// (LoadLoginServerList); the first step of each state resets it to 0, so the two flows never
    /// add to each other's count.
    /// </summary>
    private static int ms_connCount = 0;
    /// <summary>
    /// Upper bound used by both retry loops; the two loops compare against it at different points,
    /// so they allow different numbers of attempts (traced at each check).
    /// </summary>
    private static int ms_connCountMax = 5;
    /// <summary>
    /// Static, so the third-party SDK is set up at most once per process; it stays false if
    /// initThirdSdk throws, so the next InitModule tries again.
    /// </summary>
    private static bool ms_initThirdSdk = false;

    /// <summary>
    /// The queue has to be built before ChangeState or LoginLS can select a state, because
    /// ChangeState does nothing while allQueue is null.
    /// </summary>
    public override void InitModule(IGameScene gamescene, object arg)
    {
        base.InitModule(gamescene, arg);

        //Start Login Module Run Queue System
        InitLoginQueueSystem();

        LogToFile("Enter GameLoginModule +++");

        //Init Third Party SDK
        if (!ms_initThirdSdk)
        {
            try
            {
                PlatformInterface.initThirdSdk();
                ms_initThirdSdk = true;
            }
            catch (Exception e)
            {
                LogErrorToFile("PlatformInterface.initThirdSdk Exception : " + e.ToString());
            }
        }
        
        //Open Main/UICamera
        if (m_mainCamera != null && m_uiCamer != null)
        {
            m_mainCamera.SetActive(true);
            m_uiCamer.enabled = true;
        }

        // Lightmaps are only set when none are loaded (null or zero length), so lightmaps that are
        // already present are not replaced on re-entry.
        LightmapData[] lightmapData = LightmapSettings.lightmaps;
        if (lightmapData == null || lightmapData.Length == 0)
        {
            this.SetLightMap();
        }

        // Reconnect needs all three conditions: the reconnect flag, a previously selected login
        // server and a non-empty platform login result; if any is missing, the flow starts over
        // from the start-game panel.
        if (Singleton<LoginLogic>.Instance.loginInfo.isReConnToGS
            && Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo != null
            && !string.IsNullOrEmpty(Singleton<LoginLogic>.Instance.loginInfo.platformLoginResult))
        {
            LogToFile("GameLoginModule Reconnect To GS State");
            Singleton<LoginLogic>.Instance.LoginLS();
            // The three flags passed to MaskConstReconnectTipsPanel are used as they stand; their
            // meaning is defined in LoginLogic.
            Singleton<LoginLogic>.Instance.MaskConstReconnectTipsPanel(false, false, true);
        }
        else
        {
            StartShowStartGamePanel();
        }
    }


    /// <summary>
    /// base.UnLoadModule runs first, then the queue is stopped so that no later OnUpdateModule tick
    /// runs a step against panels that are being closed.
    /// </summary>
    public override void UnLoadModule()
    {
        LogToFile("Leave GameLoginModule ---");

        base.UnLoadModule();
        StopQueue();//离开Module时清除状态轮询处理

        UnLoadStatedUIPanel();

        //Close Main Camera //避免游戏开始前的登录界面被LevelLoader再次打开导致看到登录界面
        if (m_mainCamera != null)
        {
            m_mainCamera.SetActive(false);
        }
        // The downloaded server list is dropped as well, so a later entry to LoadLoginServerList
        // starts from an empty list.
        Singleton<GameLauncher>.Instance.serverListLauncher.UnLoadServerList();
    }


    /// <summary>
    /// The only place the queues advance: timeouts, conditions and retries inside the steps
    /// progress only while this runs every frame.
    /// </summary>
    public override void OnUpdateModule(float deltaTime)
    {
        base.OnUpdateModule(deltaTime);

        if (allQueue != null)
        {
            allQueue.TickCurrentQueue();
        }
    }

    /// <summary>
    /// Builds all five state queues once; the allQueue null check means a second InitModule on the
    /// same instance reuses the existing queues and their captured closures. Each block creates a
    /// QueueDelegateSystem, adds its steps in order with AddFuncToLoop (action, optional timeout
    /// clock, optional condition) and pushes it under its state key.
    /// </summary>
    private void InitLoginQueueSystem()
    {
        if (allQueue == null)
        {
            allQueue = new QueueDataSystem<LoginStates, QueueDelegateSystem>();

            {
                LoginStates startGame = LoginStates.STARTGAME;
                QueueDelegateSystem queueSystemLogic = new QueueDelegateSystem();

                queueSystemLogic.AddFuncToLoop
                (
                    //Do Func
                    () =>
                            {
                                // Starts a fresh notice cycle: the retry count goes back to 0 and
                                // clearData=true empties the old notice text, so AddNoticePanel
                                // cannot show a stale notice.
                                ms_connCount = 0;
                                DownLoadLoginNotice(true);
                            }
                    ,

                    //Time Over
                    new QueueDelegateSystem.TimeOveredClock
                    (
                        new CommonHelper.Clocks
                        (
                            0.1f, true, null,
                            () =>
                            {
                                // Fires after the 0.1f clock with DONEXT. If the start-game panel
                                // cannot be obtained, the flow skips to platform login and
                                // releases login data so that the login still continues without
                                // the panel.
                                if (!ShowStartGamePanel())
                                {
                                    LogWarningToFile("StartGame Panel Open FAILED, plz check StartGamePanel resources, auto switch to login");
                                    DoPlatFormLogin();
                                    Singleton<LoginLogic>.Instance.ReleaseData();
                                }
                            }
                        ),

                        QueueDelegateSystem.TimeOverCallBack.DONEXT
                    ),

                    //Do Func Condition
                    () =>
                    {
                        // This condition always returns false, so the step is left through its
                        // clock and not through this condition.
                        return false;
                    }
                );

                queueSystemLogic.AddFuncToLoop
                (
                    //Do Func
                    () =>
                    {
                        // Ends the STARTGAME queue as soon as a notice panel exists or has been
                        // shown; otherwise the 1f clock below keeps polling.
                        if (AddNoticePanel())
                        {
                            queueSystemLogic.EndTickQueueDelegateSystem();
                        }
                    }
                    ,

                    //Time Over
                    new QueueDelegateSystem.TimeOveredClock
                    (
                        new CommonHelper.Clocks
                        (
                            1f, true, null,
                            () =>
                            {
                                // The count is raised before the comparison. With ms_connCountMax
                                // = 5, the timer passes 1..4 start new downloads and pass 5 ends
                                // the queue, so the notice is requested at most five times (one
                                // initial request plus four retries) before it is given up.
                                ms_connCount++;
                                if (AddNoticePanel())
                                {
                                    queueSystemLogic.EndTickQueueDelegateSystem();
                                }
                                else
                                {
                                    // A retry calls DownLoadLoginNotice without clearData, so any
                                    // reply from an earlier request that is still arriving is
                                    // kept.
                                    if (ms_connCount < ms_connCountMax)
                                    {
                                        DownLoadLoginNotice();
                                    }
                                    else
                                    {
                                        queueSystemLogic.EndTickQueueDelegateSystem();
                                    }
                                }
                            }
                        ),

                        QueueDelegateSystem.TimeOverCallBack.DOTIMER
                    ),

                    //Do Func Condition
                    () =>
                    {
                        return false;
                    }
                );

                if (allQueue != null)
                {
                    allQueue.PushQueue(startGame, queueSystemLogic);
                }
            }

            {
                LoginStates platformLogin = LoginStates.PlatFormLogin;
                QueueDelegateSystem queueSystemLogic = new QueueDelegateSystem();

                queueSystemLogic.AddFuncToLoop
                (
                    //Do Func
                    () =>
                    {
                        // The exception is caught and logged here so that a failing platform login
                        // panel does not propagate out of the queue tick.
                        try
                        {
                            Singleton<LoginLogic>.Instance.PlatformLoginPanel();
                        }
                        catch (Exception e)
                        {
                            LogErrorToFile("GameLoginModule PlatformLogin Exception : " + e.ToString());
                        }
                    },
                    null,
                    null
                );

                if (allQueue != null)
                {
                    allQueue.PushQueue(platformLogin, queueSystemLogic);
                }
            }

            {
                LoginStates loadLoginServerList = LoginStates.LoadLoginServerList;
                QueueDelegateSystem queueSystemLogic = new QueueDelegateSystem();

                //Delete StartGame Panel
                queueSystemLogic.AddFuncToLoop
                (
                    //Do Func
                    () =>
                    {
                        // Resets the shared counter for the server-list retries and removes the
                        // start-game and notice panels before the download begins.
                        ms_connCount = 0;
                        DeleteStartGameAndNoticePanel();
                    },
                    null,
                    null
                );

                //DownLoad ServerList
                queueSystemLogic.AddFuncToLoop
                (
                    //Do Func
                    () =>
                            {
                                // Schedules a step-tips box on Root.coro through
                                // DoFuncAgainst-free helper DoFuncAfterFunc, which is given
                                // ClearStopLoginStepBox, the value 2 and a callback that shows the
                                // box with two localized texts. The old server list is then
                                // unloaded, so downloadServerListTextSuccessed reflects only this
                                // request.
                                Root.coro.StartCoroutine(UIHelps.DoFuncAfterFunc(LoginLogic.ClearStopLoginStepBox, 2, () => { StopStepTipsMsgBox(TextManager.GetText_S((TextDef)471776), TextManager.GetText_S((TextDef)53670)); }));
                                Singleton<GameLauncher>.Instance.serverListLauncher.UnLoadServerList();

                                string gameServerListURL = string.Empty;

                                // Fetches the server-list address from the SDK before the static
                                // gameServerListGETURL is read below.
                                Singleton<GameLauncher>.Instance.serverListLauncher.GetServerListURLFromSDK();

                                // Developer builds also download the test list on a background
                                // thread; its text is only parsed later if serverListText_Test
                                // ends up non-empty.
                                if (Singleton<LocalVersion>.Instance.developer)
                                {
                                    string testServerListURL = GameLauncher.ServerListLauncher.gameServerListGETURL_Test;
                                    gameServerListURL = testServerListURL;
                                    StartThread(delegate { LoginModule.HttpWebResponseUtility.CreateGetHttpResponse(testServerListURL, null, null, null, true, null, GameLauncher.ServerListLauncher.SetserverListText_Test); });
                                }

                                //Send Request
                                gameServerListURL = GameLauncher.ServerListLauncher.gameServerListGETURL;
                                // The URL is logged only on the first attempt after the reset
                                // (count 0), so retries do not repeat the log line.
                                if (ms_connCount == 0)
                                {
                                    string logMsg = string.Format("Server List DownLoad Request URL is : [{0}]", gameServerListURL);
                                    LogToFile(logMsg);
                                }
                                // The request runs on a worker thread, and SetserverListText
                                // receives the reply. The main thread only sees the result through
                                // downloadServerListTextSuccessed, which the clock and the
                                // condition poll.
                                StartThread(
                                    delegate
                                    {
                                        HttpWebResponse response = LoginModule.HttpWebResponseUtility.CreateGetHttpResponse(
                                                                        gameServerListURL,
                                                                        null,
                                                                        null,
                                                                        null,
                                                                        true,
                                                                        null,
                                                                        GameLauncher.ServerListLauncher.SetserverListText
                                                                    );
                                    }
                                );
                            }
                    ,

                    new QueueDelegateSystem.TimeOveredClock
                    (
                        new CommonHelper.Clocks
                        (
                            5.0f, true, null,
                            delegate
                            {
                                // Checked when the 5.0f clock expires: on success the queue moves
                                // to the parsing step, otherwise the download step is retried.
                                if (Singleton<GameLauncher>.Instance.serverListLauncher.downloadServerListTextSuccessed)
                                {
                                    queueSystemLogic.DoNextFunc();
                                }
                                else
                                {
                                    // Here the comparison comes before the increment. The count
                                    // goes 0→1→…→5 over five retries, so the request is sent at
                                    // most six times before the retry/quit prompt appears.
                                    if (ms_connCount < ms_connCountMax)
                                    {
                                        ms_connCount++;
                                        queueSystemLogic.DoFuncAgain();
                                    }
                                    else
                                    {
                                        LogWarningToFile("Server List DownLoad Over Time!");

                                        if (Singleton<LocalVersion>.Instance.developer)
                                        {
                                            string returnGETBackServerInfoStr = string.Format("Server List DownLoad Over Time, Alternate Address Info [{0}?{1}={2}]",
                                                GameLauncher.ServerListLauncher.gameServerListURL_Test,
                                                GameLauncher.ServerListLauncher.serverListPostKey,
                                                GameLauncher.getClientId_PC
                                            );
                                            LogWarningToFile(returnGETBackServerInfoStr);
                                        }

                                        // The retry target is fixed when the prompt is built: two
                                        // positions behind nextLoopExecutedPosition, and the retry
                                        // button jumps back to that step.
                                        int targetIndex = queueSystemLogic.nextLoopExecutedPosition - 2;
                                        LoginLogic.TwoWaySelectBox(TextManager.GetText_S((TextDef)405188),
                                            TextManager.GetText_S((TextDef)34944),
                                            (GameObject _btn1) =>
                                            {
                                                queueSystemLogic.DoTargetFunc(targetIndex);
                                            },

                                            TextManager.GetText_S((TextDef)471776),
                                            (GameObject _btn2) =>
                                            {
                                                LoginLogic.QuitToStartGame(null, true);
                                            });
                                        // The queue stops ticking while the two-way box is open;
                                        // only one of the buttons starts the flow again, either by
                                        // jumping back to the target step or by returning to the
                                        // start game.
                                        queueSystemLogic.EndTickQueueDelegateSystem();
                                    }
                                }
                            }
                        )
                        ,

                        QueueDelegateSystem.TimeOverCallBack.DEFAULT
                    ),
                    //Do Func Condition
                    delegate
                    {
                        // Lets the queue leave the download step as soon as the worker thread
                        // reports success, without waiting for the 5.0f clock.
                        return Singleton<GameLauncher>.Instance.serverListLauncher.downloadServerListTextSuccessed;
                    }
                );

                //Read Downloaded ServerList
                queueSystemLogic.AddFuncToLoop
                (
                    //Do Func
                    delegate
                    {
                        // The real list is always parsed; the test list is parsed only when the
                        // developer download returned text.
                        try
                        {
                            Singleton<GameLauncher>.Instance.serverListLauncher.ReadDownLoadedServerListText(Singleton<GameLauncher>.Instance.serverListLauncher.serverListText);

                            if (!string.IsNullOrEmpty(Singleton<GameLauncher>.Instance.serverListLauncher.serverListText_Test))
                            {
                                Singleton<GameLauncher>.Instance.serverListLauncher.ReadDownLoadedServerListText_Test(Singleton<GameLauncher>.Instance.serverListLauncher.serverListText_Test);
                            }
                        }
                        catch (Exception e)
                        {
                            // A parse failure shows the stop box and ends the queue, so neither
                            // the 20.0f clock nor the condition runs again on this attempt.
                            LogErrorToFile("Server List Parse Failed, Exception : " + e.ToString());
                            StopStepTipsMsgBox(TextManager.GetText_S((TextDef)347677), TextManager.GetText_S((TextDef)441205));
                            queueSystemLogic.EndTickQueueDelegateSystem();
                        }
                    },

                    new QueueDelegateSystem.TimeOveredClock
                    (
                        new CommonHelper.Clocks
                        (
                            20.0f, true, null,
                            delegate
                            {
                                // If serverListReaded is still false after the 20.0f clock, the
                                // user is asked to retry or quit. Unlike the download prompt, the
                                // retry target (nextLoopExecutedPosition - 3) is computed when the
                                // button is pressed, not when the box is built.
                                LoginLogic.TwoWaySelectBox(TextManager.GetText_S((TextDef)405188),
                                            TextManager.GetText_S((TextDef)34944),
                                    (GameObject _btn1) =>
                                    {
                                        queueSystemLogic.DoTargetFunc(queueSystemLogic.nextLoopExecutedPosition - 3);
                                    },

                                                TextManager.GetText_S((TextDef)471776),
                                    (GameObject _btn2) =>
                                    {
                                        LoginLogic.QuitToStartGame(null, true);
                                    });
                            }
                        )
                        ,

                        QueueDelegateSystem.TimeOverCallBack.DEFAULT
                    ),
                    //Do Func Condition
                    delegate
                    {
                        // Lets the queue leave the parsing step once the launcher has marked the
                        // list as read.
                        return Singleton<GameLauncher>.Instance.serverListLauncher.serverListReaded;
                    }
                );

                queueSystemLogic.AddFuncToLoop
                (
                    delegate
                    {
                        // Clears the step box before switching queues, so the box from the
                        // download step does not stay open over the server list.
                        LoginLogic.ClearStopLoginStepBox();
                        //Change State
                        ChangeState(LoginStates.ShowServerList);
                    },
                    null,
                    null
                );

                if (allQueue != null)
                {
                    allQueue.PushQueue(loadLoginServerList, queueSystemLogic);
                }
            }

            {
                LoginStates showServerList = LoginStates.ShowServerList;
                QueueDelegateSystem queueSystemLogic = new QueueDelegateSystem();

                // An empty placeholder step; the real work of the state is in the second step.
                queueSystemLogic.AddFuncToLoop
                (
                    //DoFunc
                    () =>
                    {
                    },
                    null,
                    null
                );

                queueSystemLogic.AddFuncToLoop
                (
                    //Do Func
                    delegate
                    {
                        // An empty or missing list cannot be shown, so a message is displayed
                        // after 0.1f and its callback returns the player to the start game.
                        List<GameLauncher.ServerListLauncher.LSInfo> lsInfos = Singleton<GameLauncher>.Instance.serverListLauncher.GetLSInfos();
                        if (lsInfos == null || lsInfos.Count == 0)
                        {
                            LogWarningToFile("Server List is NULL!!!");
                            Root.coro.StartCoroutine(
                                UIHelps.ShowMessageAfterSeconds(
                                    0.1f,
                                    TextManager.GetText_S((TextDef)34944),
                                    TextManager.GetText_S((TextDef)441205),
                                    () => LoginLogic.QuitToStartGame(null, true)
                                )
                            );
                        }
                        else
                        {
                            // Stays true unless auto-login finds the last server; while it is
                            // true, the server-list panel is filled below.
                            bool DontShowServerListInCurrextState = true;
                            if (Singleton<LoginLogic>.Instance.loginInfo.autoLogin)
                            {
                                // Both the last IP and the last server id must be saved for
                                // auto-login to be tried; the loop selects the first entry that
                                // matches both values and logs straight in.
                                string lastUserIp = PlayerSetting.GetPlayerSettings_str(GamePlayerSettings.Player_string_LastLoginLSIP);
                                string lastUserId = PlayerSetting.GetPlayerSettings_str(GamePlayerSettings.Player_string_LastLoginLSID);
                                if (!string.IsNullOrEmpty(lastUserIp) && !string.IsNullOrEmpty(lastUserId))
                                {
                                    GameLauncher.ServerListLauncher.LSInfo tempInfo;
                                    for (int i = 0; i < lsInfos.Count; i++)
                                    {
                                        tempInfo = lsInfos[i];
                                        // Null entries in lsInfos are skipped rather than
                                        // dereferenced.
                                        if (tempInfo != null && tempInfo.ip == lastUserIp && tempInfo.serverid == lastUserId)
                                        {
                                            Singleton<LoginLogic>.Instance.loginInfo.selectedLSInfo = tempInfo;
                                            Singleton<LoginLogic>.Instance.LoginLS();
                                            DontShowServerListInCurrextState = false;
                                            break;
                                        }
                                    }
                                }
                            }

                            // The list is handed to the panel as is (a reference to lsInfos),
                            // together with this module's scene.
                            if (DontShowServerListInCurrextState)
                            {
                                LoginServerListPanel loginServerListPanel = Singleton<SinglePanelMgr>.Instance.loginServerListPanel;
                                if (loginServerListPanel != null)
                                {
                                    loginServerListPanel.gameScene = this.gameScene;
                                    loginServerListPanel.loginServerList = lsInfos;
                                }
                                else
                                {
                                    LogErrorToFile(string.Format("ServerListPanel Load FAILED, plz check Resources[{0}]", PelnoTra.EquipTool.MakeLoginPanelPath("LoginServerListPanel")));
                                }
                            }
                        }
                    },
                    null,
                    null
                );

                if (allQueue != null)
                {
                    allQueue.PushQueue(showServerList, queueSystemLogic);
                }
            }

            {
                LoginStates changeToPlayerState = LoginStates.ChangeToPlayerState;
                QueueDelegateSystem queueSystemLogic = new QueueDelegateSystem();

                // A placeholder step with no action whose condition always returns true.
                queueSystemLogic.AddFuncToLoop
                (
                    delegate
                    {
                    },
                    null,
                    delegate
                    {
                        return true;
                    }
                );

                queueSystemLogic.AddFuncToLoop
                (
                    delegate
                    {
                        // Finds the target scene through the current tick scene's active state
                        // rather than this module's gameScene field; any null along that path
                        // silently skips the state change.
                        IGameScene startGameScene = GameSceneManager.sharedInstance.GetCurrentTickScene();
                        if (startGameScene != null)
                        {
                            GameStateBase currentState = startGameScene.GetCurrentState() as GameStateBase;
                            if (currentState != null)
                            {
                                IGameScene gamescene = currentState.gameScene;
                                if (gamescene != null)
                                {
                                    GS2U_UserPlayerList playerList = Singleton<LoginLogic>.Instance.loginInfo.tempUserPlayerList;
                                    // A null list, a null m_info or an empty m_info all lead to
                                    // character creation; otherwise SelectPlayer receives m_info
                                    // as its argument. Both calls pass ReservedAction.ExitOne.
                                    if (playerList == null || playerList.m_info == null || playerList.m_info.Count == 0)
                                    {
                                        gamescene.ChangeToState<GameStateId>(GameStateId.CreatePlayer, null, ReservedAction.ExitOne);
                                        LogToFile(string.Format("Change to GameState [{0}]", GameStateId.CreatePlayer.ToString()));
                                    }
                                    else
                                    {
                                        gamescene.ChangeToState<GameStateId>(GameStateId.SelectPlayer, playerList.m_info, ReservedAction.ExitOne);
                                        LogToFile(string.Format("Change to GameState [{0}]", GameStateId.SelectPlayer.ToString()));
                                    }
                                }
                            }
                        }
                    },
                    null,
                    null
                );
                if (allQueue != null)
                {
                    allQueue.PushQueue(changeToPlayerState, queueSystemLogic);
                }
            }
        }
    }

    /// <summary>
    /// Resets the flow to its starting point: the login panels and their handlers are removed, the
    /// mask, StartGamePanel and LoadingPanel are closed, and the STARTGAME queue is selected. The
    /// STARTGAME queue only runs its steps on later ticks.
    /// </summary>
    public void StartShowStartGamePanel()
    {
        UnLoadStatedUIPanel();
        CloseMaskPanel();
        ChangeState(LoginStates.STARTGAME);

        // Sets end on LoginResSyncLoadManager after the switch to STARTGAME has been requested.
        Singleton<LoginResSyncLoadManager>.Instance.end = true;
    }


    /// <summary>
    /// Static so that UI callbacks without a module reference can switch states. It works only
    /// while the current tick scene's state holds a GameLoginModule; any other case logs a warning,
    /// which also raises a message box.
    /// </summary>
    private static void ChangeToTargetLoginState(LoginStates targetState)
    {
        bool result = false;
        IGameScene currentScene = GameSceneManager.sharedInstance.GetCurrentTickScene();
        if (currentScene != null)
        {
            GameStateBase tempCurrentState = currentScene.GetCurrentState() as GameStateBase;
            if (tempCurrentState != null)
            {
                if (tempCurrentState.m_module is GameLoginModule)
                {
                    GameLoginModule currentModule = tempCurrentState.m_module as GameLoginModule;
                    if (currentModule != null)
                    {
                        result = true;
                        currentModule.ChangeState(targetState);
                    }
                }
            }
        }

        // result stays false when the scene, the state or the module is missing or is of another
        // type, so every such failure reaches this warning.
        if (!result)
        {
            LogWarningToFile(string.Format("Change To Target State [{0}] Failed!", targetState.ToString()));
        }
    }

    /// <summary>
    /// Only selects which queue OnUpdateModule ticks; the steps of the new state run on later
    /// ticks, not inside this call.
    /// </summary>
    public void ChangeState(LoginStates targetState)
    {
        LogToFile("GameLoginModule Change State To : " + targetState.ToString());

        if (allQueue != null)
        {
            allQueue.ChangeTickQueue(targetState);
        }
    }

    /// <summary>
    /// The static Do* and ChangeCharacterSelectList helpers each map one LoginStates value onto
    /// ChangeToTargetLoginState.
    /// </summary>
    public static void DoStartGame()
    {
        ChangeToTargetLoginState(LoginStates.STARTGAME);
    }
        
    /// <summary>
    /// The unused GameObject parameter lets this method serve directly as a click handler, as in
    /// BindClickFunc in ShowStartGamePanel, as well as being called with no argument.
    /// </summary>
    public static void DoPlatFormLogin(UnityEngine.GameObject go = null)
    {
        ChangeToTargetLoginState(LoginStates.PlatFormLogin);
    }

    public static void DoLoadLoginServerList()
    {
        ChangeToTargetLoginState(LoginStates.LoadLoginServerList);
    }


    public static void DoShowServerList()
    {
        ChangeToTargetLoginState(LoginStates.ShowServerList);
    }

    public static void ChangeCharacterSelectList()
    {
        ChangeToTargetLoginState(LoginStates.ChangeToPlayerState);
    }

    #endregion QueueLoginSystem
        
    /// <summary>
    /// The keys of allQueue; each value has one queue built in InitLoginQueueSystem.
    /// </summary>
    public enum LoginStates
    {
        STARTGAME,

        PlatFormLogin,
        LoadLoginServerList,
        ShowServerList, //Login State
        ChangeToPlayerState,
    }

    /// <summary>
    /// Static counterpart of StopQueue for callers without a module reference. Unlike
    /// ChangeToTargetLoginState, it does nothing and logs nothing when no GameLoginModule is
    /// current.
    /// </summary>
    public static void StopTick()
    {
        IGameScene currentScene = GameSceneManager.sharedInstance.GetCurrentTickScene();
        if (currentScene != null)
        {
            GameStateBase tempCurrentState = currentScene.GetCurrentState() as GameStateBase;
            if (tempCurrentState != null)
            {
                LoginModule currentModule = tempCurrentState.m_module;
                if (currentModule != null)
                {
                    GameLoginModule gameLoginModule = currentModule as GameLoginModule;
                    if (gameLoginModule != null)
                    {
                        gameLoginModule.StopQueue();
                    }
                }
            }
        }
    }


    /// <summary>
    /// Ends ticking of the whole queue system. A later ChangeState is still the way to select a
    /// state again.
    /// </summary>
    public void StopQueue()
    {
        if (allQueue != null)
        {
            allQueue.EndTickQueueDelegateSystem();
        }
    }

    //为了流畅性突出显示游戏公告云风景图(考虑到可能不存在公告云资源，保留Mask功能)
    private void CloseMaskPanel()
    {
        // This private method hides the base method: it runs the base mask close first and then
        // also closes StartGamePanel and LoadingPanel.
        base.CloseMaskPanel();
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<StartGamePanel>();
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<LoadingPanel>();
    }


    /// <summary>
    /// Closes the login-related panels and also removes the LoginLogic handlers bound to the login
    /// and platform-login panels, so no stale callbacks survive into the next state.
    /// </summary>
    private void UnLoadStatedUIPanel()
    {
        PanelTool.UN_MaskPanel();
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<StartGamePanel>();
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<LoginPanel>();
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<LoginServerListPanel>();
        Singleton<LoginLogic>.Instance.UnIntiLoginPanelInvolveFuncs();
        Singleton<LoginLogic>.Instance.UnIntiPlatformLoginPanelInvolveFuncs();
    }

    /// <summary>
    /// Returns true when nothing is left to wait for: the notice panel already exists, or the
    /// downloaded notice holds a start-game message. It returns false while the raw notice is still
    /// empty, for example just after DownLoadLoginNotice(true) cleared it, or when the parsed
    /// start-game message is empty.
    /// </summary>
    private bool AddNoticePanel()
    {
        StartGameNoticePanel noticePanel = Singleton<UIManager>.Instance.FindUISceneByType<StartGameNoticePanel>();
        if (noticePanel != null)
        {
            return true;
        }

        string startGameNoticeMessage = GameNoticeData.noticeMessage;
        if (string.IsNullOrEmpty(startGameNoticeMessage))
        {
            return false;
        }

        // Parses the raw reply into GameNoticeData, and startGameNoticeMessage is read back from
        // there.
        Singleton<GameNoticeData>.Instance.ReadDownLoadedLoginNoticeText(startGameNoticeMessage);
        startGameNoticeMessage = GameNoticeData.startGameNoticeMessage;

        if (!string.IsNullOrEmpty(startGameNoticeMessage))
        {
            noticePanel = Singleton<SinglePanelMgr>.Instance.startGameNoticePanel;
            if (noticePanel != null)
            {
                noticePanel.ShowContent(startGameNoticeMessage);
            }
            else
            {
                LogWarningToFile("StartGameNoticePanel Load Failed, Plz Check resources[StartGameNoticePanel]");
            }
            // Returns true even when the panel failed to load, so a missing panel resource ends
            // the notice retries instead of repeating them.
            return true;
        }
        return false;
    }

    /// <summary>
    /// Runs as the first step of LoadLoginServerList, so the start screen and the notice are gone
    /// before the download prompt appears.
    /// </summary>
    private void DeleteStartGameAndNoticePanel()
    {
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<StartGamePanel>();
        Common.CommonHelper.UIHelps.CloseOpenedUIPanel<StartGameNoticePanel>();
    }

    /// <summary>
    /// Returns true when the StartGamePanel instance exists, whether or not auto-login then skips
    /// it. A false result makes the STARTGAME clock fall back to platform login.
    /// </summary>
    private bool ShowStartGamePanel()
    {
        bool result = false;
        // The background panel is opened and the updating mask is turned off before the panel
        // lookup, even when the lookup then fails.
        StartBgPanel.Open();
        PanelTool.MaskUpdatingPanel(false);
        StartGamePanel startGamePanelInstance = Singleton<SinglePanelMgr>.Instance.startGamePanel;
        if (startGamePanelInstance != null)
        {
            result = true;
            //在流畅模式下不显示启动界面
            if (Singleton<LoginLogic>.Instance.loginInfo.autoLogin)
            {
                DoPlatFormLogin();
            }
            else
            {
                // The two handlers are DoPlatFormLogin, which moves to platform login, and a
                // handler that releases LoginLogic data.
                startGamePanelInstance.BindClickFunc
                (
                    DoPlatFormLogin,

                    (GameObject _go) => { Singleton<LoginLogic>.Instance.ReleaseData(); }
                );
            }
        }
        return result;
    }

    //下载公告服
    private void DownLoadLoginNotice(bool clearData = false)
    {
        // Only the first request of a cycle clears the notice. Retries keep the existing text so
        // that a late reply is not erased.
        if (clearData)
        {
            GameNoticeData.noticeMessage = string.Empty;           
        }

        // Posts client_id and type=login as form data on a worker thread, and SetNoticeMessage
        // stores the reply that AddNoticePanel later reads.
        CommonHelper.ContainerUtils.DictionaryOptimised_NormalType<string, string> parameters = new CommonHelper.ContainerUtils.DictionaryOptimised_NormalType<string, string>();
        parameters.Add("client_id", GameLauncher.getClientId());
        parameters.Add("type", "login");

        string noticeDownLoadURL = GameNoticeData.GetNoticeDownAddress();
        //下载 application/x-www-form-urlencoded
        StartThread(delegate() { LoginModule.HttpWebResponseUtility.CreatePostHttpResponse(noticeDownLoadURL, parameters, null, null, Encoding.UTF8, null , true, null, GameNoticeData.SetNoticeMessage); });
        // Logs the request URL with its parameters only on the first request of a cycle, matching
        // the clearData reset.
        if (clearData)
        {
            string logInfo = LoginModule.HttpWebResponseUtility.CreateInfo(parameters);
            LogToFile(string.Format("Game Notice POST Info : [{0}?{1}]", noticeDownLoadURL, logInfo));
        }
    }


    /// <summary>
    /// Every log line goes to the RunningLog channel with a "GameLoginModule. " prefix.
    /// </summary>
    private static void LogToFile(string msg)
    {
        ULogFile.sharedInstance.LogEx("RunningLog", string.Format("GameLoginModule. {0}", msg));
    }

    /// <summary>
    /// Warnings and errors are also passed to LeveledMessageBox, so each one can appear on screen
    /// as well as in the log file.
    /// </summary>
    private static void LogWarningToFile(string msg)
    {
        ULogFile.sharedInstance.LogWarningEx("RunningLog", string.Format("GameLoginModule. {0}", msg));
        LeveledMessageBox.LogMessageBox(msg);
    }

    private static void LogErrorToFile(string msg)
    {
        ULogFile.sharedInstance.LogErrorEx("RunningLog", string.Format("GameLoginModule. {0}", msg));
        LeveledMessageBox.LogMessageBox(msg);
    }
}
