/*
 * Keeps one HUD entry (EntryGens) per scene entity code and moves game events and combat results
 * onto those entries. Entries are never simply dropped when an entity leaves: they are freed and
 * later re-keyed for a new code, so the dictionary also works as a pool. Awake builds cached
 * delegates and hooks OnUpdate to the HUD ticker, which moves every entry each tick. Start
 * subscribes to map, scene, target, team, buff, mission, death, attribute and skill signals, and
 * each handler forwards its changes to the HUDTextMonoBehaviour singleton. Static scratch fields
 * such as tempMainScene, retCode and the combat name and color fields pass state into the cached
 * lambdas and helper calls, so callers set them just before they iterate or call.
 */
using System.Collections.Generic;
using PelnoTra;
using System;
using System.IO;
using Common;
using Common.CommonHelper;
using Common.CommonHelper.ContainerUtils;
using Common.Health;
using Common.Utils;
using Engine.Utility;
using HUD;
using NewMission;
using UnityEngine;
using ProtocGen;
using Network.Messages;
using Stage.Skill;
using Database;
using Common.ResMgr;
using Config;
using MissionManager = NewMission.MissionManager;

public class HUDPlayer : MonoBehaviour
{
    /// <summary>
    /// Seconds between panel depth re-sorts. OnUpdate sorts only when this timer has expired and at
    /// least one entry reported a moved handle, so UIPanel.Sort runs at most once per interval.
    /// </summary>
    private const float msr_sortInterval = 1f;
    /// <summary>
    /// Prefix put in front of a non-empty combat picture name when the attacker is the local
    /// player's system pet.
    /// </summary>
    private const string msr_mandp_aheadStr = "op";
    /// <summary>
    /// Substring removed from the combat picture name when the HP delta is zero, and from every
    /// name in the attack-result-only branch.
    /// </summary>
    private const string msr_hit_aheadStr = "ab";

    /// <summary>
    /// Taken from HUDTicker.instance in Awake. Its tickingFunc is pointed at OnUpdate, so the
    /// per-tick HUD work runs from the ticker and not from a Unity Update method. Clear stops it.
    /// </summary>
    HUDTicker _HUDTicker;

    /// <summary>
    /// Assigned in Awake, as is Instance below. The static helpers in this class instead reach the
    /// player through hudInterFace.JS.
    /// </summary>
    public static HUDPlayer instance = null;

    #region HUD面板自身组件及实例
    /// <summary>
    /// Read from the same GameObject in Awake and set to depth -2. AddGens builds every new entry
    /// on this panel and returns null when it is missing. Start skips all signal subscriptions when
    /// it is null.
    /// </summary>
    public UIPanel m_uiPanel;
    Transform m_cacheTran;
    /// <summary>
    /// Caches transform on first access, so later reads skip the engine property.
    /// </summary>
    public Transform cachedTransform
    {
        get
        {
            if (m_cacheTran == null)
            {
                m_cacheTran = this.transform;
            }
            return m_cacheTran;
        }
    }

    /// <summary>
    /// Child transform named "Anchor", looked up once in Awake.
    /// </summary>
    public Transform anchor;

    public static HUDPlayer Instance = null;

    #endregion //HUD面板自身组件及实例

    #region 用于控制HUD的component设置；HUD的显示方式；相应VFX变化的可配置数据

    public UniScene.Entity m_lastTargetEntity = null;

    //角色对自身的定位
    private static PKFlag curPlayerMode = PKFlag.Error;

    #endregion //用于控制HUD的component设置；HUD的显示方式；相应VFX变化的可配置数据

    #region dictioanry 存储机制的变量
    /// <summary>
    /// Maps an entity code to its HUD entry. Entities that leave are freed rather than removed, and
    /// CheckRole re-keys a free entry for a new code. Real removal happens through the predicate
    /// Remove calls in OnUpdate, OnChangeMap and OnSceneChanged, or through Remove and RemoveAt.
    /// </summary>
    public DictionaryOptimised_NormalType<uint, EntryGens> m_entryGenDict = new DictionaryOptimised_NormalType<uint, EntryGens>();
    #endregion dictioanry 存储机制的变量

    //player自身的code field
    public static uint myCode = 0;
    public UniScene.Entity m_myEntity;

    /// <summary>
    /// Set by OnPlayerTargetChanged and null until a target is chosen. HUDCanNotRelease keeps the
    /// entry of the current target alive when its lifetime runs out.
    /// </summary>
    public static uint? tagCode = null;
    /// <summary>
    /// Scratch result for HUDUpdate. Each call overwrites it, so it only holds meaning inside a
    /// single call.
    /// </summary>
    private bool m_toRemoveEntryGens = false;

    /// <summary>
    /// 显示类型控制，这种方式每个角色的类型还是不占用额外内存
    /// </summary>
    public static HUDShowType ms_hudShowType = HUDShowType.None;

    //LP的黑暗大陆阵营
    public static int lpDarknessCamp = 0;

    #region 战斗螺旋计算字段

    //战斗结果用到的字段

    public static string ms_darkLaneResShow = string.Empty;

    //战斗结果的数字图
    static string combatResultPicNames = string.Empty;
    /// <summary>
    /// Static scratch for the combat message being built. ResetCombatMsgSettingData clears it at
    /// the start of each loop pass, and AdjustCombatMsgList reads combatAlphaColorType and
    /// attResults from these statics, not from parameters, so they must be set for the current pass
    /// before it is called.
    /// </summary>
    static HUDHelper.HUDColorType combatAlphaColorType = HUDHelper.HUDColorType.COLOR_WHITE;
    static uint attResults = 0;

    #endregion //战斗螺旋计算字段

    /// <summary>
    /// One floating combat result: the text shown over the target and, when damage comes back, a
    /// second text over the attacker.
    /// </summary>
    public class CombatMsg
    {
        /// <summary>
        /// Count of results from this one to the end of the list, doubled when a damage-back text
        /// is also shown. For example, 4 results at position 1 give 3, or 6 with damage back.
        /// </summary>
        public uint m_estimateLength;
        /// <summary>
        /// Screen direction, up by default. FillData replaces it only when the body positions of
        /// both attacker and target are found.
        /// </summary>
        public Vector2 m_direction = Vector2.up;
        public UniScene.Entity m_targetEntity;
        public string m_combatResultPicNames;
        public HUDHelper.HUDColorType m_combatAlphaColorType;
        public CombatMsgDir m_combatMsgDir;
        //增加攻击者为优先级高层，为仇恨面板提供支持。
        public UniScene.Entity m_userEntity;
        //反伤值
        public int m_damageBack;
        /// <summary>
        /// Static, so it is shared by every message, and ResetDatas on any message sets it back to
        /// red for all of them.
        /// </summary>
        public static Color m_dmgBackColor = Color.red;
        public uint m_attResults;

        /// <summary>
        /// Copies the given values into an existing message and does nothing when combatMsg is
        /// null. The direction comes from the attacker's body position to the target's. If either
        /// position cannot be read, the message keeps its previous direction.
        /// </summary>
        public static void FillData(ref CombatMsg combatMsg, uint estimateLength, UniScene.Entity targetEntity, string combatResultPicNames, uint attResults, HUDHelper.HUDColorType combatAlphaColorType, UniScene.Entity userEntity,int damageBack)
        {
            if (combatMsg != null)
            {
                combatMsg.m_estimateLength = estimateLength;
                combatMsg.m_targetEntity = targetEntity;
                combatMsg.m_combatResultPicNames = combatResultPicNames;
                combatMsg.m_combatAlphaColorType = combatAlphaColorType;
                combatMsg.m_userEntity = userEntity;
                combatMsg.m_damageBack = damageBack;
                combatMsg.m_attResults = attResults;

                Vector3 userPos = Vector3.zero;
                Vector3 targetPos = Vector3.zero;
                if (HUDHelper.GetModelBodyPos(userEntity, ref userPos) && HUDHelper.GetModelBodyPos(targetEntity, ref targetPos))
                {
                    combatMsg.m_direction = EasyMath.WorldPosToScreenDegree_Limited(userPos, targetPos);
                }
            }
        }

        /// <summary>
        /// Returns every field to its default except m_direction, so a reused message keeps its
        /// last direction until FillData finds both body positions again.
        /// </summary>
        public void ResetDatas()
        {
            m_estimateLength = 0;
            m_targetEntity = null;
            m_combatResultPicNames = string.Empty;
            m_combatAlphaColorType = HUDHelper.HUDColorType.COLOR_WHITE;
            m_userEntity = null;
            m_damageBack = 0;
            m_dmgBackColor = Color.red;
            m_attResults = 0;
        }

        /// <summary>
        /// Adds the main text on the target, placed by the message's direction. When damage back is
        /// non-zero and the attacker is known, it adds a second text on the attacker, in the
        /// opposite direction.
        /// </summary>
        public static void AddToHud(CombatMsg combatMsg, ref Entry_CombatMsg firstMsg, ref Entry_CombatMsg secondMsg)
        {
            if (combatMsg != null)
            {
                CombatMsgDir combatMsgDir = HUDHelper.RelativePositionInfo(combatMsg.m_direction);
                firstMsg = hudInterFace.AddHudArrayText(combatMsg.m_targetEntity, combatMsg.m_combatResultPicNames, combatMsg.m_combatAlphaColorType, 0.0f, combatMsg.m_attResults, combatMsgDir);

                //伤害承受方显示治疗量
                if (combatMsg.m_damageBack != 0 && combatMsg.m_userEntity != null)
                {
                    int val = combatMsg.m_damageBack;

                    string tmpCombatResultPicNames = string.Empty;

                    bool positiveSymbol = val > 0;
                    // Both branches give digits without a sign. For example, -35 becomes "35" and
                    // 20 stays "20". Math.Abs throws OverflowException for int.MinValue.
                    tmpCombatResultPicNames = !positiveSymbol ? System.Math.Abs(val).ToString() : val.ToString();
                    // Positive damage back is green over a local attacker and yellow over any
                    // other attacker. Zero never gets here, and negative is orange.
                    HUDHelper.HUDColorType combatAlphaColorType = positiveSymbol ?
                        (combatMsg.m_userEntity.IsLocal() ?
                        HUDHelper.HUDColorType.COLOR_GREEN :
                        HUDHelper.HUDColorType.COLOR_YELLOW) : HUDHelper.HUDColorType.COLOR_ORANGE;

                    // The direction is negated so the attacker's number floats out on the side
                    // away from the target.
                    CombatMsgDir combatMsgDir_back = HUDHelper.RelativePositionInfo(-combatMsg.m_direction);
                    secondMsg = hudInterFace.AddHudArrayText(combatMsg.m_userEntity, tmpCombatResultPicNames, combatAlphaColorType, 0.0f, combatMsg.m_attResults, combatMsgDir_back);
                }
            }
        }
    }








    #region HUD刷新机制，事件登记的函数

    /// <summary>
    /// 时间累加到一定值，重新排序Panel子物件的depth的间隔时间。
    /// </summary>
    private Clocks m_sortPanelTimer;

    /// <summary>
    /// Delegates cached by DictForEachFunc so iterations don't build a new closure on each call.
    /// The static ones are shared by every HUDPlayer, while _HUDUpdate and func_freeGen belong to
    /// this instance.
    /// </summary>
    static Action<uint, EntryGens> m_entryGenDictForEachFunc_onAttributeChangeInt = null;
    Action<uint, EntryGens> m_entryGenDictForEachFunc_reFreshMonsterQuestMark;
    Action<uint, EntryGens> m_entryGenDictForEachFunc_recursivelyAddMarkedPlayer;
    /// <summary>
    /// Scene that the amc, amd and amg lambdas read. Callers set it from WorldState.activeScene
    /// just before iterating, and several callers null it afterwards, so it only holds meaning
    /// during those calls.
    /// </summary>
    static PelnoTra.Scene tempMainScene = null;
    Func<uint, EntryGens, bool> _HUDUpdate;
    /// <summary>
    /// Per-tick snapshot that OnUpdate fills before it runs HUDUpdate on every entry, so all
    /// entries in one tick see the same scene, camera and delta time.
    /// </summary>
    PelnoTra.Scene _HUDUpdate_scene;
    static EntryGens tempEntryGens;
    HUDCameraInfo _cameraInfo;
    /// <summary>
    /// Set by any entry whose handle position changed during the tick. The sort timer in OnUpdate
    /// uses it and clears it.
    /// </summary>
    bool _toSortPanel = false;
    float _deltaTime;
    bool _isFreeState = false;

    /// <summary>
    /// AddLocalPlayer sets this to 3, and OnUpdate lowers it by one after each pass. While it is
    /// above zero, every updated entry gets MarkUIChanged. Starting at 3, entries are marked on the
    /// next three ticks and not on the fourth.
    /// </summary>
    int _forceMarkUIChangedCounter;

    private void Awake()
    {
        instance = this;
        _HUDTicker = HUDTicker.instance;
        // The ticker may be missing, in which case OnUpdate is not driven from here.
        if (_HUDTicker != null)
            _HUDTicker.tickingFunc = this.OnUpdate;
        // Builds the cached delegates before anything can iterate the dictionary. OnUpdate,
        // GetFreeFromPool and the scene handlers all rely on them being non-null.
        DictForEachFunc();

        m_uiPanel = this.gameObject.GetComponent<UIPanel>();
        m_uiPanel.depth = -2;

        // Timer with the sort interval. SetAlarm starts the first countdown.
        m_sortPanelTimer = new Clocks(msr_sortInterval, false, null, null);
        m_sortPanelTimer.SetAlarm();

        Instance = this;

        EntryGens.subPanel = UIHelps.GetComponentInChild<UIPanel>(this.transform, "SubPanel");

        anchor = cachedTransform.FindChild("Anchor");


        // The shared combat message data is created only when a "SubPanel" child UIPanel was
        // found.
        if (EntryGens.subPanel != null)
        {
            EntryGens.CreateBaseCombatMsg(30, false);
        }



        // Stores the icon path of the magic crystal wealth item in ms_darkLaneResShow, and leaves
        // it empty when the item is not found.
        Item curIt = Item.Get(ItemSet.GetWealthyItemId(WealthType.MagicCrystal));
        if (curIt != null)
        {
            ms_darkLaneResShow = curIt.iconPath.ToString();
        }
    }

    /// <summary>
    /// Subscribes every handler that OnDestroy later unsubscribes. When there is no UIPanel, it
    /// returns before subscribing any of them.
    /// </summary>
    void Start()
    {
        if (m_uiPanel == null)
            return;

        #region 事件登记
        Game.Sig.scene.slot_ChangeMap += OnChangeMap;
        Game.Sig.scene.slot_EnterScene += OnSceneChanged;
        Game.Sig.player.slot_PlayerTargetChanged += OnPlayerTargetChanged;
        Game.Sig.player.slot_PlayerEntityInited += OnPlayerEntityInited;
        Game.Sig.monster.slot_MonsterEntityInited += OnMonsterEntityInited;
        Game.Sig.Team.slot_TeamMemberChanged += OnTeamMemberChanged;
        Game.Sig.buff.slot_GetPKProtectBuff += OnGetPKProtectBuff;
        Game.Sig.buff.slot_EndPKProtectBuff += OnEndPKProtectBuff;
        Game.Sig.mission.slot_AddNewAcceptTask += OnAddNewAcceptTask;
        Game.Sig.mission.slot_AddNewCompleteTask += OnAddNewCompleteTask;
        Game.Sig.mission.slot_SyncTaskWithServer += OnSyncTaskWithServer;
        Game.Sig.mission.slot_MissionCompleted += OnMissionCompleted;
        Game.Sig.mission.slot_NewTaskAccepted += OnNewTaskAccepted;
        Game.Sig.scene.slot_RoleDead += OnRoleDead;
        Game.Sig.player.slot_PlayerRevived += OnPlayerRevived;
        Game.Sig.property.slot_AttributeChange_int += OnAttributeChangeInt;
        Game.Sig.property.slot_AttributeChange_str += OnAttributeChangeStr;
        Game.Sig.skill.slot_ExchangeSkill += OnExchangeSkill;
        Game.Sig.GameData.slot_LPersistentData_Cleared += OnLPersistentData_Cleared;
        #endregion //事件登记
    }


    /// <summary>
    /// Each tick, OnUpdate snapshots the scene, camera info and delta time, and hands HUDUpdate to
    /// the dictionary's predicate Remove. HUDUpdate returns true for entries it has just destroyed.
    /// It then checks the sort timer and lowers the force-mark counter.
    /// </summary>
    public void OnUpdate()
    {

        if (m_entryGenDict != null)
        {
            _HUDUpdate_scene = WorldState.activeScene;
            _cameraInfo = HUDTextMonoBehaviour.cameraInfo;
            _deltaTime = UnityEngine.Time.deltaTime;
            m_entryGenDict.Remove(_HUDUpdate);

            #region Panel排序控制
            // The timer is re-armed on every expiry, whether or not a sort happened, so a position
            // change waits for the next expiry before the panel is sorted.
            if (m_sortPanelTimer != null && m_sortPanelTimer.OverTime())
            {
                if (_toSortPanel)
                {
                    _toSortPanel = false;
                    UIPanel.Sort();
                }
                m_sortPanelTimer.SetAlarm();
            }
            #endregion //Panel排序控制

            if (_forceMarkUIChangedCounter > 0)
            {
                _forceMarkUIChangedCounter--;
            }
        }

    }

    /// <summary>
    /// Unsubscribes the same signals Start subscribed, then Clear empties the dictionary, releases
    /// the label data and stops the ticker.
    /// </summary>
    void OnDestroy()
    {
        #region 取消事件登记
        Game.Sig.scene.slot_ChangeMap -= OnChangeMap;
        Game.Sig.scene.slot_EnterScene -= OnSceneChanged;
        Game.Sig.player.slot_PlayerTargetChanged -= OnPlayerTargetChanged;
        Game.Sig.player.slot_PlayerEntityInited -= OnPlayerEntityInited;
        Game.Sig.monster.slot_MonsterEntityInited -= OnMonsterEntityInited;
        Game.Sig.Team.slot_TeamMemberChanged -= OnTeamMemberChanged;
        Game.Sig.buff.slot_GetPKProtectBuff -= OnGetPKProtectBuff;
        Game.Sig.buff.slot_EndPKProtectBuff -= OnEndPKProtectBuff;
        Game.Sig.mission.slot_AddNewAcceptTask -= OnAddNewAcceptTask;
        Game.Sig.mission.slot_AddNewCompleteTask -= OnAddNewCompleteTask;
        Game.Sig.mission.slot_SyncTaskWithServer -= OnSyncTaskWithServer;
        Game.Sig.mission.slot_MissionCompleted -= OnMissionCompleted;
        Game.Sig.mission.slot_NewTaskAccepted -= OnNewTaskAccepted;
        Game.Sig.scene.slot_RoleDead -= OnRoleDead;
        Game.Sig.player.slot_PlayerRevived -= OnPlayerRevived;
        Game.Sig.property.slot_AttributeChange_int -= OnAttributeChangeInt;
        Game.Sig.property.slot_AttributeChange_str -= OnAttributeChangeStr;
        Game.Sig.skill.slot_ExchangeSkill -= OnExchangeSkill;
        Game.Sig.GameData.slot_LPersistentData_Cleared -= OnLPersistentData_Cleared;
        #endregion //取消事件登记
        Clear();
    }
    #endregion //HUD刷新机制，事件登记的函数








    #region dictionary数据字典基本方法

    /// <summary>
    /// Moves an entry from oldCode to newCode and does nothing when the codes are equal. It then
    /// hides the head text and HP bar of the new code through RefreshTargetBar.
    /// </summary>
    public void ReplaceKey(UInt32 oldCode, UInt32 newCode)
    {
        if (oldCode != newCode && m_entryGenDict != null)
        {
            EntryGens entryGens = null;

            m_entryGenDict.TryGetValue(oldCode, out entryGens);

            m_entryGenDict.Remove(oldCode);

            m_entryGenDict.Add(newCode, entryGens);

            RefreshTargetBar(newCode);
        }
    }

    /// <summary>
    /// Finds the position of code by comparing keys with the cached equality lambda. It returns -1
    /// when the dictionary is null.
    /// </summary>
    public int GetKeyIndex(uint code)
    {
        if (m_entryGenDict != null)
            return m_entryGenDict.GetKeyIndex(m_entryGenDictForEachFunc_getKeyIndex, code);

        return -1;
    }

    public void Remove(uint code)
    {
        if (m_entryGenDict != null)
            m_entryGenDict.Remove(code);
    }

    public void RemoveAt(int index)
    {
        if (m_entryGenDict != null)
            m_entryGenDict.RemoveAt(index);
    }

    /// <summary>
    /// Destroys the entry at index if one is there, then removes that index in every case.
    /// </summary>
    public void RealDestroyAt(int index)
    {
        EntryGens gen = null;
        if (m_entryGenDict != null && m_entryGenDict.TryGetElement(index, ref gen))
        {
            if (gen != null)
            {
                gen.RealDestroy();
            }
        }

        RemoveAt(index);
    }

    /// <summary>
    /// 清空所有记录的角色数据，同时把角色脚本的引用变量置为NULL
    /// </summary>
    /// <returns></returns>
    public void Clear()
    {
        // Removes the dictionary entries, then releases the shared data of SimpleHUDLabel and of
        // EntryGens with -1. OnChangeMap passes 30 instead.
        if (m_entryGenDict != null)
            m_entryGenDict.Clear();

        //清理单个HUD创建时申请的资源
        SimpleHUDLabel.ReleaseDatas();
        EntryGens.ReleaseDatas(-1);

        if (_HUDTicker != null)
            _HUDTicker.StopTicker();
    }

    /// <summary>
    /// Returns the entry for code, reusing a free entry when one exists. For example, with {5:
    /// free, 9: busy}, CheckRole(12) re-keys the entry under 5 to 12, marks it busy and sets
    /// tempCode to 12. With no free entry, AddGens makes a new one.
    /// </summary>
    public EntryGens CheckRole(uint code)
    {
        EntryGens role = null;

        // This runs before the null check below, which is harmless because GetFreeFromPool returns
        // null when the dictionary is null.
        uint? freeCode = GetFreeFromPool();   //在对象池找空闲对象调用查找空闲对象的函数
        if (m_entryGenDict == null)
            m_entryGenDict = new DictionaryOptimised_NormalType<uint, EntryGens>();
        if (freeCode != null) //如果存在未使用的HUD对象则重新初始化，并返回事件句柄。
        {
            ReplaceKey((uint)freeCode, code);

            m_entryGenDict.TryGetValue(code, out role);
        }

        if (role != null)
        {
            role.isFree = false;
            role.tempCode = code;
        }
        else//如果没有则repop一个
            role = AddGens(code);

        return role;
    }

    /// <summary>
    /// 产生新的对象池
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    public EntryGens AddGens(uint code)
    {
        string name = HUDHelper.GetNameFromEntity(HUDHelper.GetEntityFromWorldState<Character>(code));
        if (m_uiPanel != null)
        {
            EntryGens gen = new EntryGens(m_uiPanel, name);
            gen.Create(code);
            if (m_entryGenDict != null)
                m_entryGenDict.Add(code, gen);
            return gen;
        }

        return null;
    }

    /// <summary>
    /// Written by the getFreeFromPool lambda when it meets a free entry, and read back right after
    /// the ForEach.
    /// </summary>
    static uint? retCode = null;
    static Func<uint, EntryGens, bool> m_entryGenDictForEachFunc_getFreeFromPool = null;
    /// <summary>
    /// Clears retCode, then lets the ame lambda record the code of a free entry. It returns null
    /// when there is no free entry or no dictionary.
    /// </summary>
    uint? GetFreeFromPool()
    {
        retCode = null;
        if (m_entryGenDict != null)
            m_entryGenDict.ForEach(m_entryGenDictForEachFunc_getFreeFromPool);

        return retCode;
    }

    /// <summary>
    /// Unlike TryGetEntryGens, this never returns null while a panel exists. A missing code is
    /// filled from the pool or with a new entry, and the result is always marked busy.
    /// </summary>
    public EntryGens TryGetValueSpecial(uint code)
    {
        EntryGens gens = null;
        if (m_entryGenDict != null)
            m_entryGenDict.TryGetValue(code, out gens);

        if (gens == null)
            gens = CheckRole(code);
        if (gens != null)
        {
            gens.isFree = false;
        }
        return gens;
    }

    /// <summary>
    /// A plain lookup. It returns null for an unknown code and never creates an entry.
    /// </summary>
    public EntryGens TryGetEntryGens(uint code)
    {
        EntryGens gens = null;
        if (m_entryGenDict != null)
            m_entryGenDict.TryGetValue(code, out gens);
        return gens;
    }

    #endregion //dictionary数据字典基本方法

    #region static attribute

    /// <summary>
    /// Every static HUD call in this class goes through this singleton. hudPlayer reads JS from it.
    /// </summary>
    static HUDTextMonoBehaviour hudInterFace { get { return Singleton<HUDTextMonoBehaviour>.Instance; } }
    static HUDPlayer hudPlayer { get { return hudInterFace.JS; } }
    /// <summary>
    /// Keys of the dictionary on the player that hudPlayer returns, or null when there is none.
    /// </summary>
    static List<uint> savedEntities
    {
        get
        {
            if (hudPlayer != null
                && hudPlayer.m_entryGenDict != null)
                return hudPlayer.m_entryGenDict.keys;

            return null;
        }
    }
    /// <summary>
    /// Values of the same dictionary, with the same null rule as savedEntities.
    /// </summary>
    static Dictionary<uint, EntryGens> savedEntryGens
    {
        get
        {
            if (hudPlayer != null
                && hudPlayer.m_entryGenDict != null)
                return hudPlayer.m_entryGenDict.values;

            return null;
        }
    }
    static UIPanel uiPanel { get { return hudPlayer.m_uiPanel; } }
    #endregion //static attribute

    #region 仇恨机制相关的计算方法

    /// <summary>
    /// Both HP values start at 1, so an NPC or a character without props gives a full 1/1 ratio.
    /// maxHp is raised to at least curHp, so current 120 with max 100 becomes 120/120. Both the
    /// head text and the HP bar are set to ForceToHide.
    /// </summary>
    private void RefreshTargetBar(uint targetCode)
    {
        int curHp = 1;
        int maxHp = 1;
        Character tmpChar = HUDHelper.GetEntityFromCode(targetCode) as Character;
        if (tmpChar != null)
        {
            if (!(tmpChar is Npc)
                && tmpChar.props != null)
            {
                maxHp = (int)tmpChar.props.GetBattleProp(AllBattleProp.Maxhp);
                curHp = tmpChar.props.GetBaseProp<int>(RolebaseAttribute.Hp);
                maxHp = System.Math.Max(maxHp, curHp);
            }

            hudInterFace.SetHeadText(tmpChar, HUDTextMonoBehaviour.HUDSubComponentShowMethod.ForceToHide);
            hudInterFace.SetHeadHp(tmpChar, MathLib.CalculateRatio(curHp, maxHp), HUDTextMonoBehaviour.HUDSubComponentShowMethod.ForceToHide, false);
        }
    }
    #endregion //仇恨机制相关的计算方法

    #region 战斗螺旋计算方法的处理

    #region 单个数字的战斗飘字接口

    /// <summary>
    /// 重置战斗飘字中图片名称拼接用列表及头顶飘字图片名称。
    /// </summary>
    private static void ResetCombatMsgSettingData()
    {
        combatResultPicNames = string.Empty;
        combatAlphaColorType = HUDHelper.HUDColorType.COLOR_WHITE;
        attResults = 0;
    }
    /// <summary>
    /// index 小于-1：解析当前数据（伤害数值组成的队列）数据序列组成战斗结果数据列表：
    /// index 不小于0或数组下标：解析当前数据（伤害数值组成的队列）数据序列组成战斗结果数据列表:结果的选择要看index的情况，只择其一。
    /// </summary>
    /// <param name="combatMsgPool"></param>
    /// <param name="attackResult"></param>
    /// <param name="curPos"></param>
    /// <param name="combatResultPicNames"></param>
    /// <param name="index"></param>
    private static void AdjustCombatMsgList(ref List<CombatMsg> combatMsgPool, UniScene.Entity userEntity, UniScene.Entity targetEntity, List<uint> attackResult, int curPos, string combatResultPicNames, int damageBack,int index)
    {
        if (!string.IsNullOrEmpty(combatResultPicNames) && attackResult != null)
        {
            // The count of results from curPos to the end. For example, Count 4 at curPos 1 gives
            // 3, and a curPos past the end is clamped to 0.
            uint estimateLength = (uint)UnityEngine.Mathf.Clamp((attackResult.Count - curPos), 0, attackResult.Count);

            if (userEntity != null && damageBack != 0)
            {
                estimateLength = estimateLength * 2;
            }

            CombatMsg combatMsg = new CombatMsg();

            CombatMsg.FillData(ref combatMsg, estimateLength, targetEntity, combatResultPicNames, attResults, combatAlphaColorType, userEntity, damageBack);

            if (combatMsgPool != null)
            {
                // The default index of -1 keeps every position. An index of 0 or more keeps only
                // the message whose curPos equals index.
                if (index > -1)
                {
                    if (curPos == index)
                    {
                        combatMsgPool.Add(combatMsg);
                    }
                }
                else
                {
                    combatMsgPool.Add(combatMsg);
                }
            }
        }
    }


    /// <summary>
    /// Ignores a null or empty list. Otherwise it gets the target's entry through
    /// TryGetValueSpecial, which may take a pooled or new entry, and appends the whole list to that
    /// entry's m_allCombatMsgs as one group.
    /// </summary>
    private static void AddCombatMsgListToGen(List<CombatMsg> combatMsgPool, uint targetCode)
    {
        if (combatMsgPool != null && combatMsgPool.Count > 0)
        {
            HUDPlayer inst = hudPlayer;
            if (inst != null)
            {
                EntryGens gen = inst.TryGetValueSpecial(targetCode);
                if (gen != null)
                {
                    gen.isFree = false;
                    gen.m_allCombatMsgs.Add(combatMsgPool);
                }
            }
        }
    }

    #endregion //单个数字的战斗飘字接口

    /// <summary>
    /// 伤血的状态下：先根据战斗结果字段属性，解析暴击/闪避/...的名字，然后再加上血量属性获得伤血图片集合
    /// 血量不是负值代表回血，否则为伤血。
    /// damageBack为攻击方的反伤害数值，不为0时，显示反伤的飘血
    /// </summary>
    /// <param name="attackResult"></param>
    /// <param name="damageHp"></param>
    public static void SetCombatMsg_AttackResult(UniScene.Entity userEntity, UniScene.Entity targetEntity, List<uint> attackResult, List<int> damageHp, int damageBack, int index = -1)
    {
        if (targetEntity != null)
        {
            // True only when the attacker is a Pet that is local and whose petType is SystemPet.
            bool isPetUser = (userEntity is Pet) ? (userEntity as Pet).IsLocal() && (userEntity as Pet).petType == PetType.SystemPet : false;
            List<CombatMsg> combatMsgPool = new List<CombatMsg>();
            int i;
            #region 伤血：如果有血量累计数据；否则如果有战斗类型累计数据，则每一次均添加飘血到目标。
            // A non-null damageHp always wins. attackResult alone is used only when damageHp is
            // null, so an empty but non-null damageHp shows nothing even when there are attack
            // results.
            if (damageHp != null)
            {
                if (damageHp.Count > 0)
                {
                    for (i = 0; i < damageHp.Count; i++)
                    {
                        // Clears the static name, color and result code, so nothing from the
                        // previous pass carries over.
                        ResetCombatMsgSettingData();

                        //战斗图片名称拼接用列表及头顶飘字图片名称设置为当前单次累计数据的属性
                        if (attackResult != null && i < attackResult.Count)
                        {
                            combatResultPicNames = HUDHelper.CombineCombatAlphabet(attackResult[i]);
                            attResults = attackResult[i];
                        }

                        //飘血图片
                        int curDamageHP = damageHp[i];
                        //不是Miss
                        if (curDamageHP != 0)
                        {
                            bool positiveSymbol = curDamageHP > 0;
                            combatResultPicNames += !positiveSymbol ? System.Math.Abs(curDamageHP).ToString() : curDamageHP.ToString();
                            // Positive values are orange. Negative values are yellow when the
                            // target is neither myCode nor local, and green otherwise. For
                            // example, -250 on a remote monster appends "250" in yellow.
                            combatAlphaColorType = positiveSymbol ? HUDHelper.HUDColorType.COLOR_ORANGE :
                                (
                                    (targetEntity.code != myCode && !targetEntity.IsLocal()) ?
                                    HUDHelper.HUDColorType.COLOR_YELLOW :
                                    HUDHelper.HUDColorType.COLOR_GREEN

                                );

                            //佣兵飘字需要特殊处理
                            if (isPetUser)
                            {
                                if (!string.IsNullOrEmpty(combatResultPicNames))
                                {
                                    // The system pet prefix is added only to a non-empty name, and
                                    // the color is forced to orange whatever the target is.
                                    combatResultPicNames = msr_mandp_aheadStr + combatResultPicNames;
                                }
                                combatAlphaColorType = HUDHelper.HUDColorType.COLOR_ORANGE;
                            }

                        }
                        //是miss，头顶飘字名称去掉“ab”图片名称。
                        else
                        {
                            //去掉ab
                            combatResultPicNames = combatResultPicNames.Replace(msr_hit_aheadStr, string.Empty);

                            combatAlphaColorType = targetEntity.code != myCode && !targetEntity.IsLocal() ? HUDHelper.HUDColorType.COLOR_YELLOW : HUDHelper.HUDColorType.COLOR_GREEN;
                        }
                        
                        AdjustCombatMsgList(ref combatMsgPool, userEntity, targetEntity, attackResult, i, combatResultPicNames, damageBack, index);
                    }

                    // All passes of one call go onto the target in a single group.
                    AddCombatMsgListToGen(combatMsgPool, targetEntity.code);
                }
            }
            //没有飘血数值才飘单个属性战斗结果的图片
            else if (attackResult != null)
            {
                // Every attack result becomes its own message, with the hit substring removed and
                // the color chosen by whether the target is the local player.
                for (i = 0; i < attackResult.Count; i++)
                {
                    ResetCombatMsgSettingData();

                    //战斗图片名称拼接用列表及头顶飘字图片名称设置为当前单次累计数据的属性
                    combatResultPicNames = HUDHelper.CombineCombatAlphabet(attackResult[i]);
                    attResults = attackResult[i];

                    //飘miss的字，字体颜色是黄色的
                    combatAlphaColorType = targetEntity.code != myCode && !targetEntity.IsLocal() ? HUDHelper.HUDColorType.COLOR_YELLOW : HUDHelper.HUDColorType.COLOR_GREEN;

                    //去掉ab
                    combatResultPicNames = combatResultPicNames.Replace(msr_hit_aheadStr, string.Empty);

                    AdjustCombatMsgList(ref combatMsgPool, userEntity, targetEntity, attackResult, i, combatResultPicNames, damageBack, index);
                }

                AddCombatMsgListToGen(combatMsgPool, targetEntity.code);
            }
            #endregion //伤血
        }
    }
    #endregion //战斗螺旋计算方法的处理

    #region 任务事件响应函数

    /// <summary>
    /// 任务分配事件，更新任务怪物的标记显示
    /// </summary>
    /// <param name="missionID">当前任务的ID</param>
    private void OnAddNewAcceptTask(int missionID)
    {
        // Resets quest marks, then re-announces every monster so quest monsters get their mark
        // again.
        RecursivelyAddQuestMonster();
    }

    /// <summary>
    /// 任务完成的事件响应函数，改变怪物的信息渲染模式
    /// </summary>
    /// <param name="missionID"></param>
    public void OnAddNewCompleteTask(int missionID)
    {
        // Mission ID 0 is ignored and leaves the marks as they are.
        if (missionID == 0)
        {
            return;
        }
        ReFreshMonsterQuestMark();
    }

    /// <summary>
    /// 任务切换回调函数
    /// </summary>
    private void OnSyncTaskWithServer()
    {
        RecursivelyAddQuestMonster();
    }

    /// <summary>
    /// 任务提交回调函数
    /// </summary>
    private void OnMissionCompleted()
    {
        ReFreshMonsterQuestMark();
    }

    /// <summary>
    /// 新任务分配回调函数
    /// </summary>
    private void OnNewTaskAccepted()
    {
        RecursivelyAddQuestMonster();
    }


    #endregion //任务事件响应函数

    #region UI panel控制：HUD总体机制由监听消息和定时轮询两种方式结合控制。每一个NPC以Entry的形式存在，在异步线程读取数据，去刷新Entry相应的component的显示内容：标题、血量、BUff。
    /// <summary>
    /// 角色死亡时调用：重置该角色HUD的标记及PK状态
    /// </summary>
    private void OnRoleDead(Character character, Character.DeadInfo deadMsg)
    {
        // Without a character, only the dead actor's existing entry is reset, directly on the
        // entry: default mark, peace mode, no PK protection and no boss mark.
        if (character == null)
        {
            if (m_entryGenDict != null && m_entryGenDict.TryGetValue(deadMsg.m_deadActorCode, out tempEntryGens))
            {
                tempEntryGens.SetMonsterMark(ModMarkType.MARK_DEFAULT, true);
                tempEntryGens.SetPKMode(PKFlag.PeaceMode);
                tempEntryGens.SetPKProtected(false);
                tempEntryGens.SetBossMark(false);
            }
        }
        else
        {
            // With a character, the entry's marks are reset here, and its PK mode and protection
            // are reset through the HUD interface even when there is no entry yet.
            if (m_entryGenDict != null && m_entryGenDict.TryGetValue(character.code, out tempEntryGens))
            {
                tempEntryGens.SetMonsterMark(ModMarkType.MARK_DEFAULT, true);
                tempEntryGens.SetBossMark(false);
            }

            hudInterFace.SetPKMode(character, PKFlag.PeaceMode);
            hudInterFace.SetPKProtected(character, false);
        }
    }

    private void OnPlayerRevived(PelnoTra.Player player)
    {
        // A revived player gets the same PK, color, title and dark land refresh as a newly created
        // one.
        OnPlayerEntityInited(player);
    }

    #endregion //UI panel控制：HUD总体机制由监听消息和定时轮询两种方式结合控制。每一个NPC以Entry的形式存在，在异步线程读取数据，去刷新Entry相应的component的显示内容：标题、血量、BUff。

    #region Attribute 改变事件的 回调函数
    /// <summary>
    /// 设置UI的属性变化，在这里统一接取，并分发给hudInterFace对象
    /// int 类型属性  
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="type"></param>
    /// <param name="relativeValue"></param>
    private void OnAttributeChangeInt(Character owner, RolebaseAttribute type, int value, bool relativeValue)
    {

        if (owner == null)
            return;

        //如果为阵营改变,刷新下角色名称的少于
        if (type == RolebaseAttribute.Camp)
        {
            // The local player's camp affects how every other head text is colored, so each
            // entry's head text color is recomputed.
            if (owner.IsLocal())
            {
                if (m_entryGenDict != null)
                    m_entryGenDict.ForEach(m_entryGenDictForEachFunc_onAttributeChangeInt);
            }
            else
            {
                // For another character, only that code is recolored, and only once the dictionary
                // exists.
                if (m_entryGenDict != null)//HUD初始化完成
                {
                    hudInterFace.SetHeadTextColor(owner.code);
                }
            }
        }
        else if (RolebaseAttribute.AvatarId <= type && type <= RolebaseAttribute.DressId)//身上装备
        {
            hudInterFace.SetHeadTitle(owner);
        }
        else if (RolebaseAttribute.MagicCrystal == type)
        {
            hudInterFace.RefreshDarkLandInfo(owner);
        }
        else if (RolebaseAttribute.LimiteTitle == type)
        {
            // A value of 0 hides the limited title. Any other value shows it, under the system
            // setting.
            hudInterFace.SetLimiteTitle(owner, value, (value == 0 ? false : true), HUDTextMonoBehaviour.HUDSubComponentShowMethod.ControlBySystemSetting);
        }
        else if (type == RolebaseAttribute.DarknessCamp)
        {
            string specialTitle = string.Empty;
            PelnoTra.Player curPlayer = owner as PelnoTra.Player;
            // Stores the local player's dark land camp in lpDarknessCamp. Any player then gets its
            // special dark land title if it has one, or its normal head title otherwise.
            if (curPlayer.IsLocalPlayer())
            {
                lpDarknessCamp = curPlayer.props.GetBaseProp<int>(RolebaseAttribute.DarknessCamp);
            }
            if (HUDTextMonoBehaviour.IsDarkLandAndDarkLandTitle(curPlayer, ref specialTitle))
            {

                hudInterFace.SetSpecialHeadTitle(curPlayer, specialTitle);
            }
            else
            {
                hudInterFace.SetHeadTitle(owner);
            }
        }
    }

    /// <summary>
    /// 设置UI的属性变化，在这里统一接取，并分发给hudInterFace对象
    /// string 类型属性  
    /// </summary>
    /// <param name="owner"></param>
    /// <param name="type"></param>
    /// <param name="value"></param>
    private void OnAttributeChangeStr(Character owner, RolebaseAttribute type, string value)
    {
        // Only name and guild name changes do anything here.
        if (type == RolebaseAttribute.GuildName || type == RolebaseAttribute.Name)
        {
            if (owner.IsLocal())
            {
                // The local player gets a full refresh, which also makes every entry re-mark its
                // UI for the next three ticks.
                AddLocalPlayer();
    
            }
            else
            {

                // A remote character's head text is refreshed only when it already has an entry,
                // so this never creates one.
                if (m_entryGenDict != null && m_entryGenDict.ContainsKey(owner.code))
                {

                    hudInterFace.SetHeadText(owner, HUDTextMonoBehaviour.HUDSubComponentShowMethod.ControlBySystemSetting);
                }
            }
        }       
    }

    #endregion //Attribute 改变事件的 回调函数

    #region Mod高亮的接口函数:包括怪物高亮和玩家高亮
    /// <summary>
    /// Quest monsters show SELECTED while selected, or while deselected but still in the hate list,
    /// and NOSELECTED otherwise. When the monster is dead, the third argument false is passed.
    /// Monsters that are not quest targets always get NOSELECTED with false.
    /// </summary>
    public static void SetHUD_MonsterSelect(PelnoTra.Monster monster, bool selected = true)
    {
        if (monster != null)
        {
            if (IsQuestTag(monster))
            {
                if (selected)
                {
                    if (!monster.IsDead())
                    {
                        hudInterFace.SetMonsterMark(monster, ModMarkType.MARK_QUESTMONSTER_SELECTED);
                    }
                    else
                    {
                        hudInterFace.SetMonsterMark(monster, ModMarkType.MARK_QUESTMONSTER_SELECTED, false);
                    }
                }
                else
                {
                    if (!monster.IsDead())
                    {
                        if (HUDManager.IsInHateList(monster.code))
                            hudInterFace.SetMonsterMark(monster, ModMarkType.MARK_QUESTMONSTER_SELECTED);
                        else
                            hudInterFace.SetMonsterMark(monster, ModMarkType.MARK_QUESTMONSTER_NOSELECTED);
                    }
                    else
                    {
                        hudInterFace.SetMonsterMark(monster, ModMarkType.MARK_QUESTMONSTER_NOSELECTED, false);
                    }
                }
            }
            else
            {
                hudInterFace.SetMonsterMark(monster, ModMarkType.MARK_QUESTMONSTER_NOSELECTED, false);
            }
        }
    }
    #endregion //Mod高亮的接口函数

    #region private function

    /// <summary>
    /// Returns true when the entry must leave the dictionary. A null entry is dropped without
    /// RealDestroy. A missing scene or entity leads to FreeStateGenToRemove. A fully present entity
    /// with camera info gets updated. An entity that is present but lacks a gameObject, transform
    /// or body, or has no camera info, keeps the initial true and is destroyed.
    /// </summary>
    private bool HUDUpdate(uint code, EntryGens gen)
    {
        if (gen == null)
            return true;

        m_toRemoveEntryGens = true;
        _isFreeState = _HUDUpdate_scene == null;
        if (_HUDUpdate_scene != null)
        {
            UniScene.Entity entity = _HUDUpdate_scene.FindEntity(code);
            if (entity == null)
            {
                _isFreeState = true;
            }
            else if (_cameraInfo != null && entity.gameObject != null
                && entity.transform != null && entity.body != null)
            {
                _isFreeState = false;
                // An entry that is already free is removed only after its lifetime ends. Until
                // then, it keeps updating like a busy one.
                m_toRemoveEntryGens = gen.isFree && gen.GenLifeEnd(_deltaTime);

                if (!m_toRemoveEntryGens)
                {
                    _toSortPanel |= hudInterFace.UpdateHandlePos(ref _cameraInfo, gen, entity);

                    gen.PlayCombatMsg(_deltaTime);

                    gen.UpdateCurve();

                    if (_forceMarkUIChangedCounter > 0)
                    {
                        gen.MarkUIChanged();
                    }
                    // When the lifetime ends, entities that must keep their HUD get their lifetime
                    // reset, and all others are freed back to the pool.
                    if (gen.GenLifeEnd(_deltaTime))
                    {
                        if (HUDCanNotRelease(entity))
                        {
                            gen.ResetLifeTime();
                        }
                        else
                        {
                            gen.FreeHUD();
                        }
                    }
                }
            }
        }

        if (_isFreeState)
        {
            m_toRemoveEntryGens = FreeStateGenToRemove(gen, gen.isFree);
        }
        if (m_toRemoveEntryGens)
            gen.RealDestroy();

        return m_toRemoveEntryGens;
    }

    /// <summary>
    /// Two stages for an entity that has gone. The first call frees a busy entry and keeps it.
    /// Later calls, with isFree now true, remove it once GenLifeEnd reports the lifetime has run
    /// out.
    /// </summary>
    private bool FreeStateGenToRemove(EntryGens gen, bool isFree)
    {
        if (!isFree)
            gen.FreeHUD();
        return isFree && gen.GenLifeEnd(_deltaTime);
    }

    private bool InTreatList(uint entityCode)
    {
        return HUDManager.IsInHateList(entityCode);
    }

    /// <summary>
    /// Only monsters with props can be quest targets. MissionManager decides by the monster's props
    /// id, and the mission it finds is discarded.
    /// </summary>
    public static bool IsQuestTag(UniScene.Entity entity)
    {
        if (entity is Monster)
        {
            if (entity.props != null)
            {
                Mission outMission;
                return MissionManager.Instance.IsMissionMonsterForHUD((int)(entity as Monster).props.id, out outMission);
            }
        }
        return false;
    }

    /// <summary>
    /// First puts the default mark on every monster entry, then fires MonsterEntityInited for each
    /// monster in world state. OnMonsterEntityInited then re-applies the quest mark, and any other
    /// listener of that signal runs as well.
    /// </summary>
    private void RecursivelyAddQuestMonster()
    {
        ReFreshMonsterQuestMark();

        List<Monster> tempMonsterList = HUDHelper.GetEntitiesFromWorldState<Monster>();
        if (tempMonsterList != null)
        {
            for (int i = 0; i < tempMonsterList.Count; i++)
            {
                Game.Sig.monster.emit_MonsterEntityInited(tempMonsterList[i]);
            }
        }

    }

    /// <summary>
    /// Returns early without a scene, since the marked-player lambda reads tempMainScene without a
    /// null check. It closes the player mark on every player entry, re-fires PlayerEntityInited for
    /// each player in the scene and for the local player, then clears tempMainScene.
    /// </summary>
    private void RecursivelyAddMarkedPlayer()
    {
        tempMainScene = WorldState.activeScene;
        if (tempMainScene == null)
        {
            return;
        }

        if (m_entryGenDict != null && m_entryGenDict.Count > 0)
        {
            m_entryGenDict.ForEach(m_entryGenDictForEachFunc_recursivelyAddMarkedPlayer);
        }

        List<PelnoTra.Player> tempPlayerList = tempMainScene.FindAll<Player>();
        if (tempPlayerList != null)
        {
            for (int i = 0; i < tempPlayerList.Count; i++)
            {
                PelnoTra.Player player = tempPlayerList[i];
                if (player == null)
                {
                    continue;
                }
                Game.Sig.player.emit_PlayerEntityInited(player);
            }
        }

        //根据需求：除LP自己以外的其他玩家头顶PK信息都显示。2014-8-21
        Game.Sig.player.emit_PlayerEntityInited(tempMainScene.GetLocalPlayer());
        tempMainScene = null;
    }

    /// <summary>
    /// 如果玩家PK保护了
    /// </summary>
    /// <param name="player"></param>
    /// <returns></returns>
    private bool IsPlayerPKProtected(Player player)
    {
        return player != null && player.buffCache != null
            && player.buffCache.FindBuffByType(BuffEffectType.BuffEffectPKProtect) != null;
    }

    /// <summary>
    /// 如果玩家处于PK攻击模式
    /// </summary>
    /// <param name="player"></param>
    /// <returns></returns>
    private bool IsPlayerPKAssault(Player player)
    {
        if (player != null && player.props != null)
        {
            PKFlag tempFlag = (PKFlag)player.props.GetBaseProp<int>(RolebaseAttribute.PKMode);

            bool shouldDraw = (tempFlag == PKFlag.SoleMode || tempFlag == PKFlag.BeastMode);
            if (shouldDraw)
            {
                curPlayerMode = tempFlag;
            }

            return shouldDraw;
        }
        return false;
    }


    private bool isMyTarget(uint modCode, uint? targetCode)
    {
        // False when no target has been chosen.
        return (targetCode.HasValue && modCode == targetCode.Value);
    }

    private bool isMe(uint modCode)
    {
        return modCode == myCode;
    }

    /// <summary>
    /// The local player, NPCs, pets, remote players, scene objects, hated entities, the current
    /// target and quest monsters all keep their HUD when the lifetime ends. Anything else is freed.
    /// </summary>
    private bool HUDCanNotRelease(UniScene.Entity entity)
    {
        if (entity != null)
        {
            if (isMe(entity.code) || entity is Npc || entity is Pet || entity is RemotePlayer
                || entity is UniScene.Object || InTreatList(entity.code)
                || isMyTarget(entity.code, tagCode) || IsQuestTag(entity)
                )
                return true;
        }
        return false;
    }

    /// <summary>
    /// 场景切换的时候
    /// </summary>
    /// <param name="mapsetting"></param>
    private void OnChangeMap(Mapsetting mapsetting)
    {
        // Frees every non-null entry and drops null ones. It then recomputes the show type for the
        // new map and refreshes the local player before the shared label and combat data are
        // released.
        if (m_entryGenDict != null)
        {
            m_entryGenDict.Remove(func_freeGen);
        }

        if (SetHUDShowTypeByMap(mapsetting, ref ms_hudShowType))
        {
            ResetHUDCompShowByType(ms_hudShowType);
        }

        AddLocalPlayer();

        //清理单个HUD创建时申请的资源
        SimpleHUDLabel.ReleaseDatas();
        EntryGens.ReleaseDatas(30);
    }

    private void OnSceneChanged(int mapid)
    {
        // Set before the Remove, because the onSceneChanged lambda looks up each code in this
        // scene. It is also read below, before the nested refresh calls reset and clear it.
        tempMainScene = WorldState.activeScene;
        if (m_entryGenDict != null)
        {
            // Drops null entries, and every entry when there is no scene. A busy entry whose
            // entity is gone is destroyed and dropped. A free entry whose entity is gone is kept
            // for the pool.
            m_entryGenDict.Remove(m_entryGenDictForEachFunc_onSceneChanged);
        }

        //实例化RP并没有触发OnPlayerEntityInited，所以需要在这里添加一下
        PelnoTra.LocalPlayer player = tempMainScene.GetLocalPlayer();
        if (player != null)
        {
            // myCode must hold the new local player's code before the refreshes below, since color
            // and release decisions compare against it.
            myCode = player.code;
        }

        Mapsetting mapSetting = Mapsetting.Get(mapid);
        if (SetHUDShowTypeByMap(mapSetting, ref ms_hudShowType))
        {
            ResetHUDCompShowByType(ms_hudShowType);
        }

        RecursivelyAddQuestMonster();
        RecursivelyAddMarkedPlayer();
        AddLocalPlayer(player);

        tempMainScene = null;
        
    }

    private void OnPlayerTargetChanged(uint targetCode)
    {
        tagCode = targetCode;
    }

    /// <summary>
    /// Sets PK protection, then PK mode. IsPlayerPKAssault runs inside the ternary before
    /// curPlayerMode is read, so a Sole or Beast flag from this player is what gets passed. It then
    /// updates color, dark land info, the limited title and either the special or the normal head
    /// title.
    /// </summary>
    private void OnPlayerEntityInited(Player player)
    {
        if (player != null)
        {
            Singleton<HUDTextMonoBehaviour>.Instance.SetPKProtected(player, IsPlayerPKProtected(player));

            Singleton<HUDTextMonoBehaviour>.Instance.SetPKMode(player, IsPlayerPKAssault(player) ? curPlayerMode : PKFlag.PeaceMode);

            Singleton<HUDTextMonoBehaviour>.Instance.SetHeadTextColor(player.code);

            Singleton<HUDTextMonoBehaviour>.Instance.RefreshDarkLandInfo(player);

            Singleton<HUDTextMonoBehaviour>.Instance.InitLimiteTitle(player); //  限时称号初始化

            string specialTitle = string.Empty;
            if (HUDTextMonoBehaviour.IsDarkLandAndDarkLandTitle(player, ref specialTitle))
            {
                Singleton<HUDTextMonoBehaviour>.Instance.SetSpecialHeadTitle(player, specialTitle);
            }
            else
            {
                Singleton<HUDTextMonoBehaviour>.Instance.SetHeadTitle(player);
            }
        }
    }

    private void OnMonsterEntityInited(Monster monster)
    {
        if (monster != null && IsQuestTag(monster))
        {
            // Only quest monsters get the NOSELECTED quest mark. Other monsters are left as they
            // are.
            hudInterFace.SetMonsterMark(monster, ModMarkType.MARK_QUESTMONSTER_NOSELECTED);
        }
    }

    /// <summary>
    /// 组队成员的变化刷新头顶信息
    /// </summary>
    /// <param name="teamInfo"></param>
    /// <param name="whoChanged"></param>
    public void OnTeamMemberChanged(TeamManager.TeamInfo teamInfo, ulong whoChanged)
    {
        //清空，防止有玩家推出组队，RecursivelyAddMarkedPlayer不会去清理头顶信息
        if (teamInfo == null || teamInfo.m_members == null || teamInfo.m_members.Count == 0)
        {
            // With no team or no members, the full player refresh runs, which also closes the
            // marks of players who left.
            RecursivelyAddMarkedPlayer();
            return;
        }

        List<TeamManager.TeamMember> tempMemberList = teamInfo.m_members;
        if (tempMemberList != null)
        {
            for (int i = 0; i < tempMemberList.Count; i++)
            {
                TeamManager.TeamMember teamMeMember = tempMemberList[i];
                if (teamMeMember != null)
                {
                    // Members not present in world state are skipped.
                    Player player = HUDHelper.GetEntityFromWorldState<Player>(teamMeMember.m_code);
                    if (player != null)
                    {
                        OnPlayerEntityInited(player);
                    }
                }
            }
        }
    }

    #region BUFF相关回调

    private void OnGetPKProtectBuff(Character owner)
    {
        if (owner != null)
        {

            // Adds the protected player mark and recolors the head text, since the color may
            // depend on protection.
            hudInterFace.SetPlayerMark(owner, ModMarkType.MARK_PLAYER_PKPROTECTED);
            hudInterFace.SetHeadTextColor(owner.code);
        }
    }

    private void OnEndPKProtectBuff(Character owner)
    {
        if (owner != null)
        {
            // Removes the protected mark and recolors the head text again.
            hudInterFace.SetPlayerMark(owner, ModMarkType.MARK_PLAYER_PKPROTECTED, false);
            hudInterFace.SetHeadTextColor(owner.code);
        }
    }

    #endregion //BUFF相关回调
    #endregion //private function

    /// <summary>
    /// Re-fires PlayerEntityInited for every player in world state, so every listener of that
    /// signal runs, not just this class.
    /// </summary>
    public void RefreshRemotePlayers()
    {
        List<PelnoTra.Player> tmpPlayers = HUDHelper.GetEntitiesFromWorldState<PelnoTra.Player>();
        if (tmpPlayers != null)
        {
            for (int i = 0; i < tmpPlayers.Count; i++)
            {
                Game.Sig.player.emit_PlayerEntityInited(tmpPlayers[i]);
            }
        }
    }

    /// <summary>
    /// Refreshes the head text of every pet in world state under the system setting.
    /// </summary>
    public void RefreshPets()
    {
        List<Pet> tmpPets = HUDHelper.GetEntitiesFromWorldState<Pet>();
        if (tmpPets != null)
        {
            for (int i = 0; i < tmpPets.Count; i++)
            {
                Singleton<HUDTextMonoBehaviour>.Instance.SetHeadText(tmpPets[i], HUDTextMonoBehaviour.HUDSubComponentShowMethod.ControlBySystemSetting);
            }
        }
    }

    /// <summary>
    /// Puts the default mark on entries whose code is a monster in the active scene. tempMainScene
    /// is cleared on every path, including when it was set by a caller.
    /// </summary>
    public void ReFreshMonsterQuestMark()
    {
        if (m_entryGenDict != null && m_entryGenDict.Count > 0)
        {
            tempMainScene = WorldState.activeScene;
            if (tempMainScene != null)
            {
                m_entryGenDict.ForEach(m_entryGenDictForEachFunc_reFreshMonsterQuestMark);
            }
        }
        tempMainScene = null;
    }

    /// <summary>
    /// Only play maps map to a non-None type: both dark land subtypes give DarkLand, and realm
    /// travel gives CrossServerBattle. showType is always overwritten, and the method returns true
    /// only on a change. For example, going from DarkLand to a null map sets None and returns true.
    /// </summary>
    public bool SetHUDShowTypeByMap(Mapsetting map, ref HUDShowType showType)
    {
        bool needRefresh = false;
        HUDShowType tShowType = HUDShowType.None;
        if (map != null)
        {
            TMapType tT = (TMapType)map.type;
            if (tT == TMapType.TMT_PLAY)
            {
                switch ((TPlaySubType)(int)map.subtype)
                {
                    case TPlaySubType.TPST_DarkLand_0:
                        tShowType = HUDShowType.DarkLand;
                        break;
                    case TPlaySubType.TPST_DarkLand_1:
                        tShowType = HUDShowType.DarkLand;
                        break;
                    case TPlaySubType.TPST_Realm_Travel:
                        tShowType = HUDShowType.CrossServerBattle;
                        break;
                }
            }
        }

        if (tShowType != showType)
        {
            needRefresh = true;
        }
        showType = tShowType;
        return needRefresh;
    }

    private void ResetHUDCompShowByType(HUDShowType showType)
    {
        // None and CrossServerBattle both reset the target type table. DarkLand decides in
        // SetDarkLandCompShow whether to hide names.
        if (showType == HUDShowType.None)
        {
            Singleton<HUDTextMonoBehaviour>.Instance.ReInitHUDTargetTypeDict();
        }
        else if (showType == HUDShowType.DarkLand)
        {
            SetDarkLandCompShow();
        }
        else if (showType == HUDShowType.CrossServerBattle)
        {
            Singleton<HUDTextMonoBehaviour>.Instance.ReInitHUDTargetTypeDict();
        }
    }

    /// <summary>
    /// Free-all predicate built by DictForEachFunc and used by OnChangeMap.
    /// </summary>
    System.Func<uint, EntryGens, bool> func_freeGen;

    #region 远程玩家引用HUDPlayer的方法
    public void AddLocalPlayer(PelnoTra.LocalPlayer lp = null)
    {
        // With no argument, it falls back to HUDHelper.GetLP.
        PelnoTra.LocalPlayer player = lp != null ? lp : HUDHelper.GetLP();
        if (player != null)
        {
            OnPlayerEntityInited(player);
            Pet tempPet = player.FindSystemPet();
            //如果没有唤出系统宠物的话那么实际上wasstop为true
            if (tempPet != null&&!tempPet.isSleep)
            {
                Singleton<HUDTextMonoBehaviour>.Instance.SetHeadText(tempPet, HUDTextMonoBehaviour.HUDSubComponentShowMethod.ControlBySystemSetting);
            }
        }
        // Set even when no local player was found, so entries still re-mark their UI on the next
        // three ticks.
        _forceMarkUIChangedCounter = 3;
    }
    #endregion

    static uint _tempCode = 0;
    static bool _toDestroyMark = false;
    static Func<uint, uint, bool> m_entryGenDictForEachFunc_getKeyIndex = null;
    static Func<uint, EntryGens, bool> m_entryGenDictForEachFunc_onSceneChanged = null;
    /// <summary>
    /// Lambda holders shared by all instances and built on first use in DictForEachFunc. The
    /// delegate fields above are copied from them.
    /// </summary>
    static Action<uint, EntryGens> amb;
    static Action<uint, EntryGens> amc;
    static Action<uint, EntryGens> amd;
    static Func<uint, EntryGens, bool> ame;
    static Func<uint, uint, bool> amf;
    static Func<uint, EntryGens, bool> amg;
    static Func<uint, EntryGens, bool> amh;
    /// <summary>
    /// Builds each cached delegate only when it is still null, so calling this again replaces
    /// nothing.
    /// </summary>
    void DictForEachFunc()
    {
        if (_HUDUpdate == null)
            _HUDUpdate = HUDUpdate;
        if (m_entryGenDictForEachFunc_onAttributeChangeInt == null)
        {
            if (amb == null)
            {
                // On a local camp change, each entry's code is recolored.
                amb = (_code, _gen) =>
                {
                    hudInterFace.SetHeadTextColor(_code);
                };
            }
            m_entryGenDictForEachFunc_onAttributeChangeInt = amb;
        }
        if (m_entryGenDictForEachFunc_reFreshMonsterQuestMark == null)
        {
            if (amc == null)
            {
                amc = (_code, _gen) =>
                {
                    if (_gen != null)
                    {
                        // Checks tempMainScene for null itself, so this lambda is harmless with no
                        // active scene.
                        if (tempMainScene != null && tempMainScene.Find<Monster>(_code) != null)
                        {
                            _gen.SetMonsterMark(ModMarkType.MARK_DEFAULT, true);
                        }
                    }
                };
            }
            m_entryGenDictForEachFunc_reFreshMonsterQuestMark = amc;
        }
        if (m_entryGenDictForEachFunc_recursivelyAddMarkedPlayer == null)
        {
            if (amd == null)
            {
                amd = (_code, _gen) =>
                {
                    if (_gen != null)
                    {
                        // Reads tempMainScene without a null check, so it must run only after
                        // RecursivelyAddMarkedPlayer has confirmed a scene.
                        if (tempMainScene.Find<Player>(_code) != null)
                        {
                            _gen.SetPlayerMarkClose();
                        }
                    }
                };
            }
            m_entryGenDictForEachFunc_recursivelyAddMarkedPlayer = amd;
        }
        if (m_entryGenDictForEachFunc_getFreeFromPool == null)
        {
            if (ame == null)
            {
                ame = (_code, _gen) =>
                {
                    if (_gen != null)
                    {
                        // Records the code of a free entry in retCode and returns true for it.
                        // Busy and null entries return false.
                        if (_gen.isFree)
                        {
                            retCode = _code;
                            return true;
                        }
                    }
                    return false;
                };
            }
            m_entryGenDictForEachFunc_getFreeFromPool = ame;
        }
        if (m_entryGenDictForEachFunc_getKeyIndex == null)
        {
            if (amf == null)
            {
                amf = (_key1, _key2) =>
                {
                    // Plain key equality, used to find a key's position.
                    if (_key1 == _key2)
                        return true;
                    else
                        return false;
                };
            }
            m_entryGenDictForEachFunc_getKeyIndex = amf;
        }
        if (m_entryGenDictForEachFunc_onSceneChanged == null)
        {
            if (amg == null)
            {
                amg = (_code, _gen) =>
                {
                    // true means drop the entry. With no scene, every entry is dropped.
                    if (_gen == null || tempMainScene == null)
                    {
                        return true;
                    }

                    UniScene.Entity oldEntity = tempMainScene.FindEntity(_code);
                    if (oldEntity == null)
                    {
                        // A busy entry whose entity is gone is destroyed and dropped. A free one
                        // is kept, because it already belongs to the pool.
                        if (!_gen.isFree)
                        {
                            _gen.RealDestroy();
                            return true;
                        }
                    }
                    return false;
                };
            }
            m_entryGenDictForEachFunc_onSceneChanged = amg;
        }
        if (func_freeGen == null)
        {
            if (amh == null)
            {
                amh = (_code, _gen) =>
                {
                    if (_gen != null)
                    {
                        // Every non-null entry is freed and kept. Only null entries are dropped.
                        _gen.FreeHUD();
                        return false;
                    }
                    else
                        return true;
                };
            }
            func_freeGen = amh;
        }
    }

    /// <summary>
    /// LP切换阵营，manager调用该方法
    /// </summary>
    public static void CheckCamp()
    {
        // Copies the camp from the dark land logic's own-status message into lpDarknessCamp. It
        // leaves the value unchanged when the logic, the message or its m_self is null.
        DarkLandLogic logic = Singleton<PanelLogicManager>.Instance.darkLandLogic;
        if (logic != null)
        {
            GS2U_SelfDarkness msg = logic.SelfDarkNess;
            if (msg != null)
            {
                if (msg.m_self != null)
                {
                    byte camp = msg.m_self.m_camp;
                    lpDarknessCamp = camp;
                }
            }
        }
    }

    #region hud interface
    private void SetDarkLandCompShow()
    {
        // Dark land by camp when it is above 0. Otherwise, the local player can still count as
        // dark land through its dark land title.
        bool isDarkLand = false;
        DarkLandLogic logic = Singleton<PanelLogicManager>.Instance.darkLandLogic;
        if (logic != null)
        {
            GS2U_SelfDarkness msg = logic.SelfDarkNess;
            if (msg != null)
            {
                if (msg.m_self != null)
                {
                    byte camp = msg.m_self.m_camp;
                    isDarkLand = camp > 0;  //阵营大于0表示为黑暗大陆地图去：0表示和平区。

                    // 记录当前玩家的阵营
                    lpDarknessCamp = camp;
                }
            }
        }

        if (!isDarkLand)
        {
            PelnoTra.LocalPlayer lp = HUDHelper.GetLP();
            string specialTitle = null;
            if (lp != null && HUDTextMonoBehaviour.IsDarkLandAndDarkLandTitle(lp, ref specialTitle))
            {
                isDarkLand = true;
            }
        }

        //PLAYER HUD COMPONENT SET
        if (isDarkLand)
        {
            // In dark land, the PLAYER_NAME component gets the deactivate flag on all eight player
            // and pet bar types. Otherwise, the target type table is reset.
            Singleton<HUDTextMonoBehaviour>.Instance.AddOrDelDeActiveFlagToComponent(HUDTargetType.PlayerBar, true, EntryGens.SetHUDActiveType.PLAYER_NAME);
            Singleton<HUDTextMonoBehaviour>.Instance.AddOrDelDeActiveFlagToComponent(HUDTargetType.LocalPlayerBar, true, EntryGens.SetHUDActiveType.PLAYER_NAME);
            Singleton<HUDTextMonoBehaviour>.Instance.AddOrDelDeActiveFlagToComponent(HUDTargetType.RemotePlayerBar, true, EntryGens.SetHUDActiveType.PLAYER_NAME);
            Singleton<HUDTextMonoBehaviour>.Instance.AddOrDelDeActiveFlagToComponent(HUDTargetType.PetBar, true, EntryGens.SetHUDActiveType.PLAYER_NAME);
            Singleton<HUDTextMonoBehaviour>.Instance.AddOrDelDeActiveFlagToComponent(HUDTargetType.SummPetBar_Local, true, EntryGens.SetHUDActiveType.PLAYER_NAME);
            Singleton<HUDTextMonoBehaviour>.Instance.AddOrDelDeActiveFlagToComponent(HUDTargetType.SummPetBar_Remote, true, EntryGens.SetHUDActiveType.PLAYER_NAME);
            Singleton<HUDTextMonoBehaviour>.Instance.AddOrDelDeActiveFlagToComponent(HUDTargetType.SystemPetBar_Local, true, EntryGens.SetHUDActiveType.PLAYER_NAME);
            Singleton<HUDTextMonoBehaviour>.Instance.AddOrDelDeActiveFlagToComponent(HUDTargetType.SystemPetBar_Remote, true, EntryGens.SetHUDActiveType.PLAYER_NAME);
        }
        else
        {
            Singleton<HUDTextMonoBehaviour>.Instance.ReInitHUDTargetTypeDict();
        }
    }
    #endregion
    #region 技能状态响应回调

    /// <summary>
    /// Switching to the substitute skill sets the curve time to 0.5, turns on overPower and takes
    /// the camera shake scale from the trans_shake_add setup, or 1.5 when that entry is missing.
    /// Switching back restores 1.0, false and 1.0.
    /// </summary>
    private void OnExchangeSkill(bool toSubtitude)
    {
        if (toSubtitude)
        {
            HUDHelper.curveTime = 0.5f;
            EntryGens.overPower = true;
            if (HUDPlayer.trans_shake_add != null)
            {
                Scene.cameraShakeGlobalPowerScale = (float)HUDPlayer.trans_shake_add;
            }
            else
            {
                Scene.cameraShakeGlobalPowerScale = 1.5f;
            }
        }
        else
        {
            HUDHelper.curveTime = 1.0f;
            EntryGens.overPower = false;
            Scene.cameraShakeGlobalPowerScale = 1.0f;
        }
    }

    private void OnLPersistentData_Cleared()
    {
        // Clearing the persistent local player data restores the normal curve time, overPower and
        // shake scale.
        OnExchangeSkill(false);
    }
    #endregion
    /// <summary>
    /// Cache of the first float parameter of the "trans_shake_add" global setup. While that entry
    /// is missing, it stays null and is looked up again on every access.
    /// </summary>
    static float? m_trans_shake_add = null;
    public static float? trans_shake_add
    {
        get
        {
            if (m_trans_shake_add == null)
            {
                GlobalSetup curGS = GlobalSetup.Get("trans_shake_add");
                if (curGS != null)
                {
                    m_trans_shake_add = curGS.setpara.Get<float>(0);
                }
            }
            return m_trans_shake_add;
        }
    }
}
