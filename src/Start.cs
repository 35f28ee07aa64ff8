/*
 * Runs the client's launch sequence from a MonoBehaviour's Awake. It sets up file roots, crash and
 * log reporting, the cache and local version data. It then passes through an optional intro video,
 * and on first launch initialises the UI manager and shows the start background. Resource
 * transition runs next, and its completion callback initialises the platform services and the SDK.
 * Last, a GameObject carrying ClientProxy is created under Root.root. If a ClientProxy already
 * exists, the UI and transition steps are skipped and no new proxy is made. It also holds a
 * resolution-to-UI-size mapper and launch-flow log helpers.
 */
using KXSGCodec;
using Common;
using UnityEngine;
using AresResources;
using NewResourceSolution;
using ProtoBuf;
using System.Collections.Generic;
using UniScene;
using System;

public class Start : MonoBehaviour
{
    private const string KLanguageSettingFlag = "k_language_setting_flag";

    public static bool videoCtrl = true;

    public static Vector3 ms_mainCameraViewPos = new Vector3( 49.75574f, 10.36653f, 42.69759f );
    public static Vector3 ms_mainCameraViewRot = new Vector3( 2.275972f, -137.782f, -0.9659424f );

    public static string talkingData_AppID = "YOUR_TALKINGDATA_APP_ID";

    void Awake()
    {
        videoCtrl = false;

        FileUtils.GetAssetRoot();
        // Must run before DoImplementClientProxy, which parents the proxy object to Root.root.
        Root.Initialize();

        CrashReporter.AsyncCrash();

        PlatformHelper.SoftID.Init();
        Caching.CleanCache();

        LogUploader.Init();

        Singleton<LocalVersion>.Instance.LoadFileContain();

        //如果是猎豹版本则不播放视频
        videoCtrl = videoCtrl && !(AresResources.PlatformTypeCompare.PlatformTypeIsSame(PlatformType.Liulian));

        PlayVideo();
    }

    private void PlayVideo()
    {
        if( videoCtrl ) 
        {
            // AfterVideo is called straight after Play, without waiting for playback to end.
            VideoPlayer vp = VideoPlayer.Play( "Video/zong_1.mp4" );
            // video play done, given default res from start out!
            AfterVideo( vp, null );
            vp = null;
        }
        else
        {
            // skipped, given default res from start out!
            AfterVideo( null, null );
        }
    }

    private void AfterVideo( VideoPlayer vp, string fileName )
    {
        ResourcesUtils.PrintMemoryCache( "AfterVideo--Finish video.", string.Empty );

        // The player is destroyed only when a video was started, and the flag is cleared so later
        // checks see no video.
        if( videoCtrl ) VideoPlayer.Destory();
        videoCtrl = false;
            
        TryChangeLanguage();
    }

    void TryChangeLanguage()
    {
        // The UI manager is initialised only when no ClientProxy exists yet.
        if ( ClientProxy.sharedInstance == null )
        {
            // 实例化工具中，会从缓存中获取到国际化信息
            Common.UIManager.Instance.Initialize();
            ResourcesUtils.PrintMemoryCache( "UIManager.Instance.Initialize.", string.Empty );
        }

        InitClientProxy();
    }

    private void InitClientProxy()
    {
        if (ClientProxy.sharedInstance == null)
        {
            // With no proxy yet, creation is deferred until resource transition finishes; with
            // one, DoImplementClientProxy finds it and does nothing.
            PrepareImplementClientProxy();
        }
        else {
            DoImplementClientProxy();
        }
    }

    private void PrepareImplementClientProxy() 
    {
        ResourcesUtils.PrintMemoryCache( "PrepareImplementClientProxy.", string.Empty );
        PanelTool.MaskUpdatingPanel(true);
        
        StartBgPanel.Open();
        
        ResourcesUtils.PrintMemoryCache( "PanelTool.MaskUpdatingPanel(true).", string.Empty );
        
        Singleton<LoginLogic>.Instance.InitPlatformLoginMethod();
        ResourcesUtils.PrintMemoryCache( "LoginLogic.Instance.InitPlatformLoginMethod.", string.Empty );

        LogToFile("do ResourcesTransition");

        ResourcesUtils.PrintMemoryCache( "Start 开始资源转换", string.Empty );    
        ResourcesTransition rt = new ResourcesTransition();
        // The callback is registered before Do so that the transition's completion runs these
        // platform and SDK steps and then creates the proxy.
        rt.SetFinishTransDelegate(()=>{
            LogToFile("ResourcesTransition END");
            ResourcesUtils.PrintMemoryCache( "Start 结束资源转换", string.Empty );
            
            PlatformHelper.MobileInfoInterface.InitMobileInfoInterface();
            PlatformHelper.TalkingDataInterface.InitTDListener();
            PlatformHelper.DevicesInfo.Initialize();

            InitHelper.InitSDK();

            ResourcesUtils.PrintMemoryCache( "InitHelper.BeginInitSDK", string.Empty );
            
            DoImplementClientProxy();
        });
        rt.Do();
    }

    private void DoImplementClientProxy()
    {
        // Checked again because this may run from the transition callback, and a second
        // ClientProxy object must not be created.
        if (ClientProxy.sharedInstance == null)
        {
            GameObject go = new GameObject();
            go.name = "[ClientProxy]";
            go.transform.parent = Root.root;
            go.RequireComponent<ClientProxy>();
        }
    }

    public static void CompileLua() 
    {
    }

    /// <summary>
    /// Finds UIRoot and sets the UI content size from the screen resolution, doing nothing if
    /// UIRoot is absent.
    /// </summary>
    private void WaitForUIRootInit() 
    {
        GameObject uiRootGO = GameObject.Find("UIRoot");
        var uiRoot = uiRootGO != null ? uiRootGO.transform.GetComponent<UIRoot>() : null;
        if (uiRoot != null)
        {
            var res = Screen.width + "x" + Screen.height;
            var adaptRes = string.Empty;

            // Maps known "WxH" resolution strings to an index for the switch below. Example:
            // 1136x640 gives index 2, then "960x690". An unlisted size such as 1280x800 falls
            // through to "1024x720".
            Dictionary<string, int> switchRes = new Dictionary<string, int>(5) {
                                                            { "2048x1536", 0},
                                                            { "1024x768", 1},
                                                            { "1136x640", 2},
                                                            { "1920x1080", 3},
                                                            { "1134x750",  4},
                                                        };

            int internalIdx;
            if (switchRes.TryGetValue(res, out internalIdx))
            {
                switch (internalIdx)
                {
                    case 0: adaptRes = "1200x720"; break;
                    case 1: adaptRes = "1200x720"; break;
                    case 2: adaptRes = "960x690";  break;
                    case 3: adaptRes = "960x680";  break;
                    case 4: adaptRes = "960x680";  break;
                    default: break;
                }
            }
            else
            {
                adaptRes = "1024x720";
            }

            // defalut width height.
            int adaptWidth = 1024;
            int adaptHeight = 720;

            // Splits on 'x' into width and height. The 1024/720 defaults survive only if no 'x' is
            // found, and a failed TryParse sets the value to 0.
            int splitIndex = adaptRes.IndexOf('x');
            if (splitIndex >= 0)
            {
                int.TryParse(adaptRes.Substring(0, splitIndex), out adaptWidth);
                int.TryParse(adaptRes.Substring(splitIndex + 1, adaptRes.Length - splitIndex - 1), out adaptHeight);
            }

            CommonHelper.UIHelps.SetUIRootContentSize(adaptWidth, adaptHeight);
        }
    }

    void LogToFile(string msg, bool logToMsgBox = true)
    {
        // Writes under the UpdateLaunchFlow tag with the message, Time.time and frame count, e.g.
        // "Start. do ResourcesTransition Time Info : 3.2/150".
        ULogFile.sharedInstance.LogEx("UpdateLaunchFlow", string.Format("Start. {0} Time Info : {1}/{2}", msg, Time.time, Time.frameCount));
    }

    void LogWarningToFile(string msg, bool logToMsgBox = true)
    {
        // Same format as LogToFile, but at warning level, and the message is also shown in a
        // message box unless logToMsgBox is false.
        ULogFile.sharedInstance.LogWarningEx("UpdateLaunchFlow", string.Format("Start. {0} Time Info : {1}/{2}", msg, Time.time, Time.frameCount));
        if (logToMsgBox)
            LeveledMessageBox.LogMessageBox(msg);
    }

    void LogErrorToFile(string msg, bool logToMsgBox = true)
    {
        // Error-level counterpart of LogWarningToFile, with the same message-box behaviour.
        ULogFile.sharedInstance.LogErrorEx("UpdateLaunchFlow", string.Format("Start. {0} Time Info : {1}/{2}", msg, Time.time, Time.frameCount));
        if (logToMsgBox)
            LeveledMessageBox.LogMessageBox(msg);
    }
}
