using Common;
using Network;
using Network.Messages;
using PelnoTra;

/// <summary>
/// The game world, entered with the map the GS put the player on (arg). It makes the scene of the
/// map and the local player from the GS's pushes, keeps LPersistentData filled, and ticks the scene
/// each frame. Leaving it drops the scene and clears LPersistentData. The characters the player sees
/// come and go in WorldState.Sight.cs.
/// </summary>
public partial class WorldState : LoginModule
{
    // The scene of the map the player is in; null outside the world.
    public static Scene activeScene;

    // Static like the scene loading's, so a world never left (a second boot in the same
    // process) stops listening when the next one starts.
    private static NetMessageReg ms_reg;

    public override void InitModule(IGameScene gamescene, object arg)
    {
        base.InitModule(gamescene, arg);
        Any_ChangeMap map = arg as Any_ChangeMap;
        LoginLogic.LogToFile(string.Format("World state entered, map {0}", map != null ? map.m_mapId : 0));
        CommonHelper.UIHelps.CloseOpenedUIPanel<StartBgPanel>();
        LoginLogic.ClearStopLoginStepBox();
        activeScene = new Scene(map != null ? (int)map.m_mapId : 0);
        StopListening();
        ms_reg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_PlayerBaseInfo>(OnPlayerBaseInfo),
            NetMessageReg.Bind<GS2U_AllBattleProp>(OnAllBattleProp),
            NetMessageReg.Bind<GS2U_BattlePropList>(OnBattlePropList),
            NetMessageReg.Bind<GS2U_MoneyChanges>(OnMoneyChanges),
            NetMessageReg.Bind<GS2U_PropSync>(OnPropSync),
            NetMessageReg.Bind<GS2U_LookInfoPlayer>(OnLookInfoPlayer),
            NetMessageReg.Bind<GS2U_MonsterList>(OnMonsterList),
            NetMessageReg.Bind<GS2U_NpcList>(OnNpcList),
            NetMessageReg.Bind<GS2U_BroadcastDisapear>(OnBroadcastDisapear),
            NetMessageReg.Bind<GS2U_SkillInfoList>(OnSkillInfoList),
            NetMessageReg.Bind<Any_ChangeMap>(OnChangeMap));
        if (SceneLoadingState.playerBaseInfo != null)
        {
            OnPlayerBaseInfo(SceneLoadingState.playerBaseInfo);
        }
        EnterMap(map);
        // The game's managers listen to the server while the player is in the world.
        Singleton<PanelLogicManager>.Instance.Initialize();
        OpenWorldPanels();
        Networker.Instance.SendMessage(new U2GS_EnteredMap());
    }

    // The main screen, and over it the promotion popup unless the player chose not to see it again.
    private static void OpenWorldPanels()
    {
        MainPanel.Open();
        if (PlayerSetting.GetPlayerSettings_int(GamePlayerSettings.Player_enterWorld_Promotion) != 1)
        {
            UIManager.Instance.OpenScene<PromotionPanel>("UI/Panel/Promotion/PromotionPanel", true, true);
        }
    }

    public override void UnLoadModule()
    {
        StopListening();
        MainPanel.Close();
        Singleton<PanelLogicManager>.Instance.Uninitialize();
        if (activeScene != null)
        {
            activeScene.Destroy();
            activeScene = null;
        }
        LPersistentData.Clear();
        Singleton<HUD.HUDTextMonoBehaviour>.Instance.DestroyHUD();
        base.UnLoadModule();
    }

    // False for the world of an earlier boot in this process that was never left: the scene
    // being ticked is another one, and the pushes are not for it.
    private bool IsLive()
    {
        return GameSceneManager.sharedInstance.GetCurrentTickScene() == gameScene;
    }

    private static void StopListening()
    {
        if (ms_reg != null)
        {
            ms_reg.Dispose();
            ms_reg = null;
        }
    }

    public override void OnUpdateModule(float deltaTime)
    {
        if (activeScene != null)
        {
            activeScene.Update(deltaTime);
        }
    }

    // The local player is made from its first base info and takes the later ones.
    private void OnPlayerBaseInfo(GS2U_PlayerBaseInfo msg)
    {
        if (!IsLive())
        {
            return;
        }
        RoleBaseInfo info = msg.m_baseInfo;
        LocalPlayer lp = activeScene.GetLocalPlayer();
        if (lp != null)
        {
            lp.SyncBaseInfo(info);
            LPersistentData.equips.equips = info.m_visible_equips;
            return;
        }

        RoleLoader.PlayerInitInfo initInfo = new RoleLoader.PlayerInitInfo(info);
        lp = new LocalPlayer();
        if (!lp.Initialize(activeScene, initInfo))
        {
            LoginLogic.LogErrorToFile(string.Format("Local player [{0}] not made", info.m_name));
            lp.Uninitialize();
            return;
        }
        LoginLogic.LogToFile(string.Format("Local player [{0}] code {1} made", info.m_name, info.m_code));

        LPersistentData.props = lp.props;
        LPersistentData.playerCode = lp.code;
        LPersistentData.lpRoleId = info.m_roleID;
        LPersistentData.buffCache = lp.buffCache;
        LPersistentData.skillStatus = lp.skillComponent;
        LPersistentData.equips.equips = info.m_visible_equips;
        if (LPersistentData.petPosIndexList.Count == 0)
        {
            LPersistentData.InitPetPosList();
        }
        Game.Sig.player.emit_PlayerEntityInited(lp);
    }

    // The list holds every battle property in order, from Maxhp on.
    private void OnAllBattleProp(GS2U_AllBattleProp msg)
    {
        if (!IsLive())
        {
            return;
        }
        Character owner = activeScene.Find<Character>(msg.m_code);
        if (owner == null || msg.m_battlePropInfo == null)
        {
            return;
        }
        for (int i = 0; i < msg.m_battlePropInfo.Count; ++i)
        {
            owner.props.SetBattleProp((AllBattleProp)((int)AllBattleProp.Maxhp + i), msg.m_battlePropInfo[i]);
        }
    }

    private void OnBattlePropList(GS2U_BattlePropList msg)
    {
        if (!IsLive())
        {
            return;
        }
        Character owner = activeScene.Find<Character>(msg.m_code);
        if (owner == null || msg.m_battleProp == null)
        {
            return;
        }
        for (int i = 0; i < msg.m_battleProp.Count; ++i)
        {
            owner.props.SetBattleProp((AllBattleProp)msg.m_battleProp[i].m_index, msg.m_battleProp[i].m_value);
        }
    }

    // Each change holds a player's new totals of the currencies it lists.
    private void OnMoneyChanges(GS2U_MoneyChanges msg)
    {
        if (!IsLive())
        {
            return;
        }
        for (int i = 0; msg.m_changes != null && i < msg.m_changes.Count; ++i)
        {
            Player owner = activeScene.Find<Player>(msg.m_changes[i].m_code);
            if (owner != null)
            {
                owner.SetMoneys(msg.m_changes[i].m_moneys);
            }
        }
    }

    // Indexed base properties of a character (the local player's role creation time among them).
    private void OnPropSync(GS2U_PropSync msg)
    {
        if (!IsLive())
        {
            return;
        }
        Character owner = activeScene.Find<Character>(msg.m_code);
        if (owner == null || msg.m_ints == null)
        {
            return;
        }
        foreach (PropInt prop in msg.m_ints)
        {
            owner.props.SetBaseProp((RolebaseAttribute)prop.m_index, prop.m_value);
        }
    }

    // A map change inside the world: maps ship no scene art, so the new map is loaded at once.
    private void OnChangeMap(Any_ChangeMap msg)
    {
        if (!IsLive())
        {
            return;
        }
        LoginLogic.LogToFile(string.Format("Map {0} at ({1}, {2}) loaded", msg.m_mapId, msg.m_x, msg.m_y));
        Networker.Instance.SendMessage(new U2GS_LoadedMap());
        activeScene.mapId = (int)msg.m_mapId;
        EnterMap(msg);
        Networker.Instance.SendMessage(new U2GS_EnteredMap());
    }

    // Puts the local player where the map change says and tells the listeners.
    private void EnterMap(Any_ChangeMap map)
    {
        if (map == null)
        {
            return;
        }
        LocalPlayer lp = activeScene.GetLocalPlayer();
        if (lp != null)
        {
            lp.actionCmdController.Clear();
            lp.transform.position = UniScene.BaseScene.GetTerrainPosition(map.m_x, map.m_y);
        }
        Game.Sig.scene.emit_ChangeMap(Database.Mapsetting.Get((int)map.m_mapId));
        Game.Sig.scene.emit_EnterScene((int)map.m_mapId);
    }
}
