/*
 * Drives the resource-update stage before login as a tick queue with two steps. InitModule builds
 * the queue and picks the starting step, and OnUpdateModule ticks whichever step is current on
 * each frame. The UPDATING step runs a ResourcePatch whose finish handlers end with PreEnter.
 * PreEnter hands FirstEnter to the login resource loader, and FirstEnter moves to PRELOADRESOURCE
 * through the static ChangeStateStep lookup. That step calls StartGame, which stops the queue and
 * switches the scene to the Login state. The static m_entered flag outlives any one module
 * instance, so a later entry can skip straight to StartGame.
 */
using System;
using UnityEngine;
using Effect;
using System.Collections;
using System.Collections.Generic;
using Common;
using Common.States;
using Common.Utils;
using Common.ResMgr;
using Common.CommonHelper;
using Locale;
using Common.GameManager;
using PlatformHelper;

/// <summary>
/// 游戏资源更新模块
/// </summary>
public class GameUpdateModule : LoginModule
{
    /* LOCAL PROPERTY */

    /// <summary>
    /// Step of Update Module.
    /// </summary>
    public enum UpdateStep :int
    {
        UPDATING,                                               // Download And Update

        PRELOADRESOURCE                                         // 进入游戏前的需要预加载的资源
    }

    /// <summary>
    /// Maps each UpdateStep to the delegate set that runs while that step is current. It stays null
    /// until InitGameUpdateQueueSystem runs, which is why ticking and stopping check for null
    /// first.
    /// </summary>
    public QueueDataSystem<UpdateStep, QueueDelegateSystem> allQueue; // Tick Queue System

    static int ms_connCount = 0;

    static int ms_connCountMax = 3;

    //是否为首次进入该阶段，后期会切换到登陆界面，但会使用动态加载的GameUpdateTipsPanel，此时m_entered为true，
    //不会重新检查更新。
    static public bool m_entered = false;
    /* INIT */


    public override void InitModule(IGameScene gamescene, System.Object arg)
    {
        base.InitModule(gamescene, arg);
        InitGameUpdateQueueSystem();

        LogToFile("start GameUpdateModule");
        // 不可释放资源，备用
        ResourcesUtils.PrintMemoryCache("进入 GameUpdateModule", string.Empty);
        // 根据状态修改首次Tick Step
        if (!ResourcePatch.isNeedRestartGame)                  //如果已经提示过需要重启游戏，就不进行下面流程
        {
            // A first entry, or a patch that raised the resource level, always goes through the
            // download step. If isNeedRestartGame is set, no step is chosen here.
            if (!m_entered || ResourcePatch.g_updateToNewResLeve) //打出补丁之后，新版本会认定updateToNewResLeve为true，需要
            {                                       // 更新. 直接跳至updating状态,而隐藏之前背景图，load下载失败图片。
                ChangeTickQueue(UpdateStep.UPDATING);
            }
            else
            {
                // On a later entry, only a boolean true argument forces the update step again. A
                // null argument, a non-bool or false goes straight to StartGame without
                // downloading.
                if (arg != null)
                {
                    if (arg is bool)
                    {
                        if ((bool)arg)
                        {
                            ChangeTickQueue(UpdateStep.UPDATING);
                            return;
                        }
                    }
                }
                StartGame(null);
            }
        }  
    }

    /// <summary>
    /// The queue is stopped after the base unload so no step runs again. Then the mask and loading
    /// panel are closed and the launcher is uninitialized.
    /// </summary>
    public override void UnLoadModule()
    {
        LogToFile("Leave GameUpdateModule ---");
        base.UnLoadModule();
        // ---
        StopQueue();
        UnLoadStatedUIPanel();
        GameLauncher.Instance.Uninitialize();
    }

    public override void OnUpdateModule(float deltaTime)
    {
        base.OnUpdateModule(deltaTime);

        // ---
        if (null != allQueue)
        {
            allQueue.TickCurrentQueue();
        }
    }

    /* LOGIC */
    private void ShowMainScene()
    {
        AutoCrossFadeMainSceneAnime();
    }

    public void PreEnter()
    {
        
        UnLoadStatedUIPanel();
        // Sets FirstEnter as the loader's action before enabling the loader. The switch to
        // PRELOADRESOURCE happens only when that action is invoked.
        Singleton<LoginResSyncLoadManager>.Instance.m_action = FirstEnter;
        Singleton<LoginResSyncLoadManager>.Instance.enable = true;
    }

    private void FirstEnter()
    {
        // Set before the step change, so any later InitModule takes the branch without the update.
        m_entered = true;

        // Routes through the static scene lookup rather than this instance. If the current state's
        // module is no longer a GameUpdateModule, it only logs a failure.
        ChangeTickQueue_PreLoadResource();
    }
    

    private void StartGame(UnityEngine.Object obj)
    {
        // Errors from device info or the light map are logged and swallowed, so the crossfade and
        // the switch to login still happen.
        try
        {
            Singleton<GameSettingData>.Instance.SetDeviceInfo();
            SetLightMap();
        }
        catch (System.Exception e)
        {
            UnityEngine.Debug.LogError(e.ToString());
        }

        /* Finish Downloading Remote GameAssets, Go To Game Login Page. */
        AutoCrossFadeMainSceneAnime();
        ChangeToLoginModule(null);
    }

    private void ChangeToLoginModule(GameObject go)
    {
        LogToFile("Change Module : GameUpdateModule --> GameLoginModule");
        // m_isInLuaPreLoading ends true only on the first pass. While m_isLoaded is false, it is
        // set to true and m_isLoaded becomes true, so any later pass leaves it false.
        PreloadFlag.m_loadTrimmedAnims = true;
        PreloadFlag.m_isInLuaPreLoading = false;
        if (PreloadFlag.m_isLoaded == false)
        {
            PreloadFlag.m_isInLuaPreLoading = true;
            PreloadFlag.m_isLoaded = true;
        }

        // Stop Queueing.
        if (null != allQueue)
        {
            allQueue.EndTickQueueDelegateSystem();
        }

        GameSceneManager.sharedInstance.GetCurrentTickScene().ChangeToState<GameStateId>(
            GameStateId.Login, null, ReservedAction.MODULE_UNLOAD
            );
        
        //由于最初的背景图已经销毁，切进登陆界面 无论登陆成功还是失败，无背景显示，为了减小代码改度
        // 下载背景图
        ResourcePatch.downloadBaseResByBackground();
    }

    /* TICK */

    /// <summary>
    /// Init Tick Queue System.
    /// </summary>
    private void InitGameUpdateQueueSystem()
    {
        // Builds the queue only once per instance. The UPDATING delegate creates a new
        // ResourcePatch each time it is invoked. It registers Lua compiling, client creation, the
        // main-scene crossfade and PreEnter as finish handlers before Do starts the patch.
        if (null == allQueue)
        {
            // Fill The QueueDATA.
            allQueue = new QueueDataSystem<UpdateStep, QueueDelegateSystem>();

            // Begin Updating...
            // Push In First Queue
            UpdateStep uStep = UpdateStep.UPDATING;
            QueueDelegateSystem dQueue = new QueueDelegateSystem();
            dQueue.AddFuncToLoop(() =>
            {
                ResourcePatch rp = new ResourcePatch();
                rp.SetUpdateOverHandler(Start.CompileLua);
                rp.AddUpdateOverHandler(Client.CreateClient);
                rp.AddUpdateOverHandler(ShowMainScene);
                rp.AddUpdateOverHandler(PreEnter);
                rp.Do();
            });

            if (null != allQueue)
            {
                allQueue.PushQueue(uStep, dQueue);
            }

            // This step only calls StartGame. InitModule never selects it; it is reached through
            // ChangeStateStep.
            UpdateStep uStep2 = UpdateStep.PRELOADRESOURCE;
            QueueDelegateSystem dQueue2 = new QueueDelegateSystem();
            dQueue2.AddFuncToLoop(() =>
            {
                StartGame(null);
            });
            if (null != allQueue)
            {
                allQueue.PushQueue(uStep2, dQueue2);
            }
        }
    }

    /// <summary>
    /// Change Tick Queue within GameUpdateModule.
    /// </summary>
    /// <param name="step"></param>
    private void ChangeTickQueue(UpdateStep step)
    {
        LogToFile(string.Format("GameUpdateModule Step Change To : {0}", step.ToString()));
        if (null != allQueue)
        {
            allQueue.ChangeTickQueue(step);
        }
    }

    /// <summary>
    /// A static entry point for callers without a reference to the module. It walks from the
    /// current scene to its state and that state's module, and changes the step only when the
    /// module is a GameUpdateModule. Any null link or other module type just writes a failure log.
    /// </summary>
    public static void ChangeStateStep(UpdateStep step)
    {
        bool success = false;
        IGameScene current_scene = GameSceneManager.sharedInstance.GetCurrentTickScene();
        if (null != current_scene)
        {
            GameStateBase current_state = current_scene.GetCurrentState() as GameStateBase;
            if (null != current_state)
            {
                LoginModule current_module = current_state.m_module;
                if (current_module is GameUpdateModule)
                {
                    GameUpdateModule update_module = current_module as GameUpdateModule;
                    if (null != update_module)
                    {
                        success = true;
                        update_module.ChangeTickQueue(step);
                    }
                }
            }
        }

        if (!success)
        {
            LogToFile(string.Format("UpdateModule : Change State [{0}] Failed : ", step.ToString()));
        }
    }

    public static void ChangeTickQueue_PreLoadResource()
    {
        GameUpdateModule.ChangeStateStep(GameUpdateModule.UpdateStep.PRELOADRESOURCE);
    }

    private void StopQueue()
    {
        if (null != allQueue)
        {
            allQueue.EndTickQueueDelegateSystem();
        }
    }

    /* Misc */
    public void UnLoadStatedUIPanel()
    {
        PanelTool.UN_MaskPanel();
        UIHelps.CloseOpenedUIPanel<LoadingPanel>();
    }

    public static void LogToFile(string msg)
    {
        // All three log helpers write to the RunningLog channel with the same prefix. The warning
        // and error forms also show the message in a box.
        Common.ULogFile.sharedInstance.LogEx("RunningLog", string.Format("GameUpdateMod. {0}", msg));
    }
    
    public static void LogWarningToFile(string msg)
    {
        Common.ULogFile.sharedInstance.LogWarningEx("RunningLog", string.Format("GameUpdateMod. {0}", msg));
        LeveledMessageBox.LogMessageBox(msg);
    }

    public static void LogErrorToFile(string msg)
    {
        Common.ULogFile.sharedInstance.LogErrorEx("RunningLog", string.Format("GameUpdateMod. {0}", msg));
        LeveledMessageBox.LogMessageBox(msg);
    }
}
