using Common;
using Common.GameManager;
using Network;
using Network.Messages;

/// <summary>
/// Waits for the chosen player's data and the map to enter; maps ship no scene art, so the map
/// counts as loaded at once and the world state follows once the HUD made here listens.
/// </summary>
public class SceneLoadingState : LoginModule
{
    // The latest pushes of the GS, for the world state to build from.
    public static GS2U_PlayerBaseInfo playerBaseInfo;
    public static Any_ChangeMap changeMap;

    private static NetMessageReg ms_reg;

    // The map loaded, waiting for the HUD; and the frame the HUD was made in.
    private Any_ChangeMap m_loaded;
    private int m_hudFrame;

    public override void InitModule(IGameScene gamescene, object arg)
    {
        base.InitModule(gamescene, arg);
        // The HUD is made while the map loads, so it hears the world's first map signals.
        Singleton<HUD.HUDTextMonoBehaviour>.Instance.CreateHUD();
        m_loaded = null;
        m_hudFrame = UnityEngine.Time.frameCount;
        // The dark-land standing comes before the map it is for, and the world's HUD reads it.
        Singleton<PanelLogicManager>.Instance.darkLandLogic.Initialize();
        StopStep(null);
        ms_reg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_PlayerBaseInfo>(OnPlayerBaseInfo),
            NetMessageReg.Bind<Any_ChangeMap>(OnChangeMap));
    }

    public override void UnLoadModule()
    {
        StopStep(null);
        base.UnLoadModule();
    }

    // The HUD subscribes to the signals in its Start, which runs before the first update of the
    // frame after the one it was made in; the world enters no earlier.
    public override void OnUpdateModule(float deltaTime)
    {
        if (m_loaded != null && UnityEngine.Time.frameCount > m_hudFrame)
        {
            gameScene.ChangeToState<GameStateId>(GameStateId.World, m_loaded, ReservedAction.ExitOne);
        }
    }

    // Stops waiting for the GS.
    public static void StopStep(object arg)
    {
        if (ms_reg != null)
        {
            ms_reg.Dispose();
            ms_reg = null;
        }
    }

    private void OnPlayerBaseInfo(GS2U_PlayerBaseInfo msg)
    {
        playerBaseInfo = msg;
        LoginLogic.LogToFile(string.Format("Player base info [{0}] level {1}", msg.m_baseInfo.m_name, msg.m_baseInfo.m_level));
    }

    private void OnChangeMap(Any_ChangeMap msg)
    {
        changeMap = msg;
        LoginLogic.LogToFile(string.Format("Map {0} at ({1}, {2}) loaded", msg.m_mapId, msg.m_x, msg.m_y));
        Networker.Instance.SendMessage(new U2GS_LoadedMap());
        m_loaded = msg;
    }
}
