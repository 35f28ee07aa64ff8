/*
 * Runs a turn-based battle scene. Initialize builds the battlefield and the per-camp slot lists,
 * and CreateActor places pets or monsters in those slots. Server results arriving through
 * AddBattleMsg are turned, one at a time, into text commands queued per actor. Tick, called every
 * frame, waits out the opening countdown and converts the next result once the last acting actor
 * is idle. It then hands each idle actor its next command, requests more results when the buffer
 * runs low, and ends the battle when the turn is over and all work is done.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using Common;
using PelnoTra;
using PelnoTra.TurnBasedActor;
using Network.Messages;
using System.Linq;
using System;


public class TurnBasedMultiplayerController : MonoBehaviour 
{
    /// <summary>
    /// Set from outside while a projectile is in flight; CheckCmdDone and IsBattleEnd both wait
    /// until it is true again.
    /// </summary>
    public bool missleEnd
    {
        get { return m_missleEnd; }
        set { m_missleEnd = value; }
    }
    /// <summary>
    /// Seconds to wait after a result request before another may be sent, unless AddBattleMsg
    /// clears the wait first.
    /// </summary>
    private const float m_requestMsgWaitTimeConst = 3f;
    private const int m_countDownTimeConst = 3;
    /// <summary>
    /// Number of results asked for in each request; a new request is made only when fewer than
    /// m_minMsgNumToRequestMsg (2) are buffered.
    /// </summary>
    private const int m_requestMsgNum = 7;
    private const int m_minMsgNumToRequestMsg = 2;
    /// <summary>
    /// Subtracted from the summed body radii, so an attacker that moves stops slightly inside
    /// contact range.
    /// </summary>
    private const float m_moveRadiusCorrect = 0.5f;
    /// <summary>
    /// Separates a target code from its hp inside one skill result entry; BetweenSkillRetMark ends
    /// each entry.
    /// </summary>
    static public string inSkillRetMark = "$";
    static public string BetweenSkillRetMark = "&";
    /// <summary>
    /// Every live actor, keyed by its code; CreateMonster and CreatePet fill it.
    /// </summary>
    private Dictionary<UInt32, Character> m_actors;
    /// <summary>
    /// Per-actor FIFO of pending text commands, keyed by actor code; Tick hands them out one at a
    /// time.
    /// </summary>
    private Dictionary<UInt32, ListString> m_cmds;
    /// <summary>
    /// For each camp, the actor code standing on each slot index; 0 marks an empty slot.
    /// </summary>
    private List<UInt32>[] m_groups;
    private List<Transform>[] m_slots;      // 站位
    /// <summary>
    /// Consumed from the front by FetchMsg.
    /// </summary>
    private List<TrunBattleResult> m_msgList = new List<TrunBattleResult>(); // 战斗数据结果集
    private Vector3 m_battleFiledPos = new Vector3(-9f, -1.6f, -250);
    private Scene m_scene;
    private const string m_battleFieldPath = "Default/Model/TBMBattleField";
    private Transform m_battlefield;
    /// <summary>
    /// Once set, no more results are requested, and the battle may end when all pending work has
    /// finished.
    /// </summary>
    public bool thisTurnOver { set { m_thisTurnOver = value; } }
    public bool initialized;
    /// <summary>
    /// The last actor that was given a command; CheckCmdDone and IsBattleEnd watch only this actor.
    /// </summary>
    private Character m_nowRunMan;
    private float m_requestMsgWaitTime;
    private bool m_missleEnd = true;
    /// <summary>
    /// Guards EndBattle so that it runs once per battle.
    /// </summary>
    private bool m_isHandleEnd;

    /// <summary>
    /// Millisecond timestamp taken in Initialize; Tick does nothing for 3000 ms after it.
    /// </summary>
    private double m_countDownTime;
    public bool m_thisTurnOver;
    #region interface
    /// <summary>
    /// initialize Function
    /// </summary>
    /// <param name="scene"></param>
    /// <param name="groupscount">阵营数量</param>
    /// <returns></returns>
    public bool Initialize(Scene scene, int groupscount)
    {
        initialized = true;
        m_scene = scene;
        thisTurnOver = false;
        m_isHandleEnd = false;
        m_missleEnd = true;
        m_countDownTime = GameTime.GetNowTimeMillisecond();
        m_requestMsgWaitTime = 0f;
        if (m_msgList != null)
        {
            m_msgList.Clear();
        }
        if (m_actors == null)
            m_actors = new Dictionary<UInt32, Character>();
        if (m_cmds == null)
            m_cmds = new Dictionary<uint, ListString>();
        // Nothing is built for a groupscount of zero or less; the return check then compares
        // against whatever m_groups and m_slots already hold.
        if (groupscount > 0)
        {
            m_groups = new List<UInt32>[groupscount];
            for (int i = 0; i < groupscount; ++i)
                m_groups[i] = new List<UInt32>();
            // The battlefield prefab is parented under this object and moved to m_battleFiledPos.
            GameObject go = GameObject.Instantiate(AssetsUtils.ResourcesLoad(m_battleFieldPath, AssetsUtils.m_extPrefab)) as GameObject;
            go.transform.parent = this.transform;
            m_battlefield = go.transform;
            m_battlefield.localPosition = m_battleFiledPos;
            m_slots = new List<Transform>[groupscount];
            string subpath = @"groups/group";
            // Group nodes are looked up as groups/group1, groups/group2 and so on, one per camp;
            // if any group node is missing, m_slots becomes null and the method returns false.
            for (int i = 0; i < groupscount; ++i)
            {
                string ipath = string.Format("{0}{1}", subpath, i + 1);
                Transform tpath = m_battlefield.FindChild(ipath);
                if (tpath == null)
                {
                    m_slots = null;
                    break;
                }
                // Up to ten points are read per group, point1 to point10, stopping at the first
                // missing one. Each point found adds an empty (0) code to m_groups, so the slot
                // count and the group count stay equal.
                for (int j = 0; j < 10; ++j)
                {
                    string jpath = string.Format("{0}/point{1}", ipath, j + 1);
                    Transform tjpath = m_battlefield.FindChild(jpath);
                    if (tjpath == null)
                        break;
                    if (m_slots[i] == null)
                    {
                        m_slots[i] = new List<Transform>();
                    }
                    m_slots[i].Add(tjpath);
                    m_groups[i].Add(0);
                }
                // When the group has no points at all the list is null, so trimming is skipped.
                if (m_slots[i] != null)
                    m_slots[i].TrimExcess();
                m_groups[i].TrimExcess();
            }
        }
        // The UI is hidden and the countdown started; a result request goes out at once because
        // the wait timer was just zeroed.
        HideUIPanel();
        SetBattleCountdown();
        CheckRequestCmd(0);
        SinglePanelMgr.ClosePanel<PetRoundBattleResultPanel>();
        // True only when both arrays exist with one entry per camp.
        return m_groups != null && m_groups.Length == groupscount && (m_slots != null && m_slots.Length == groupscount);
    }
    /// <summary>
    /// 销毁战场中的所有对象
    /// </summary>
    public void Uninitialize()
    {
        if (m_slots != null)
        {
            for (int i = 0; i < m_slots.Length; ++i)
            {
                List<Transform> tlist = m_slots[i];
                if (tlist != null)
                {
                    tlist.Clear();
                    tlist = null;
                }
            }
            m_slots = null;
        }
        if (m_actors != null)
        {
            foreach (KeyValuePair<uint, Character> t in m_actors)
            {
                // Each actor is uninitialized before the map is cleared.
                t.Value.Uninitialize();
            }
            m_actors.Clear();
            m_actors = null;
        }
        if (m_groups != null)
        {
            for (int i = 0; i < m_groups.Length; ++i)
            {
                List<UInt32> tlist = m_groups[i];
                if (tlist != null)
                {
                    tlist.Clear();
                    tlist = null;
                }
            }
            m_groups = null;
        }
        if (m_cmds != null)
        {
            m_cmds.Clear();
            m_cmds = null;
        }
        // Every flag goes back to its state before Initialize, so a later Initialize starts fresh.
        m_scene = null;
        initialized = false;
        
        m_nowRunMan = null;
        thisTurnOver = false;
        m_countDownTime = 0;
        m_requestMsgWaitTime = 0;
        m_missleEnd = true;
        m_isHandleEnd = false;
        // The battlefield is detached from this object before it is destroyed.
        if (m_battlefield != null)
        {
            m_battlefield.parent = null;
            GameObject.Destroy(m_battlefield.gameObject);
            m_battlefield = null;
        }
    }
    
    #endregion
    private void HideUIPanel()
    {
        if (Singleton<UIManager>.Instance != null)
        {
            Singleton<UIManager>.Instance.HideAll();
        }
    }
    private void ShowUIPanel()
    {
        if (Singleton<UIManager>.Instance != null)
        {
            Singleton<UIManager>.Instance.ShowAll();
        }
    }
    /// <summary>
    /// 战斗倒计时
    /// </summary>
    public void SetBattleCountdown()
    {
        // The panel counts down from m_countDownTimeConst (3); Tick keeps its own 3000 ms wait
        // from m_countDownTime.
        Singleton<PanelLogicManager>.Instance.countDownPanelLogic.SetCountDown(true,
                DuelCountDownState.Start, m_countDownTimeConst);
    }
    /// <summary>
    /// 创建战斗Actor
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="camp"></param>
    /// <param name="index"></param>
    /// <param name="id"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    public Character CreateActor<T>(int camp, int index, UInt32 id, string name)
    {
        Character ret = null;
        // Returns null for a camp beyond the array, a negative index, an index with no group entry
        // or a slot without a transform; m_groups must exist, so Initialize must have run with a
        // positive count.
        if (camp >= m_groups.Length || index < 0)
        {
            return ret;
        }
        int g_num = m_groups[camp].Count;
        if (g_num <= index)
        {
            return ret;
        }
        Transform ts = null;
        List<Transform> tslist = m_slots[camp];
        if (tslist.Count > index)
        {
            ts = tslist[index];
        }
        if (ts == null)
        {
            return ret;
        }
        Character actor = null;
        // Only PetActor and MonsterActor are created; any other T yields null.
        Type actorType = typeof(T);
        if (actorType == typeof(PetActor))
        {
            // The actor is placed at the slot's x and z and parented under the slot.
            actor = this.CreatePet(id, name, ts.position.x, ts.position.z, ts);
        }
        else if (actorType == typeof(MonsterActor))
        {
            actor = this.CreateMonster(id, name, ts.position.x, ts.position.z, ts);
        }
        if (actor != null)
        {
            // The camp is written into the actor's base props, and the actor's code is recorded in
            // its slot.
            actor.props.SetBaseProp(RolebaseAttribute.Camp, camp);
            m_groups[camp][index] = actor.code;
            m_actors[actor.code] = actor;
            ret = actor;
        }
        return ret;
    }
    /// <summary>
    /// 获取战斗actor
    /// </summary>
    /// <param name="code"></param>
    /// <returns></returns>
    public Character GetActor(UInt32 code)
    {
        Character ret = null;
        // Null when no actor has that code, or after Uninitialize.
        if (m_actors != null)
            m_actors.TryGetValue(code, out ret);
        return ret;
    }
    /// <summary>
    /// 将战斗结果分析成命令
    /// </summary>
    /// <param name="bResult"></param>
    private void AnalysisBattleMsgToCmd(TrunBattleResult bResult)
    {
        if (bResult == null)
        {
            return;
        }
        // A result with no targets queues nothing but still emits the turn signal.
        if (bResult.m_bl != null && bResult.m_bl.Count > 0)
        {
            // The first target decides where the attacker moves and which target the skill command
            // names; the others appear only in the result string and in the be-attacked list.
            BeAttack be = bResult.m_bl[0];
            bool skillMove = SkillShouldMove(bResult.m_id);
            // Move, skill and move-back are queued on the attacker in that order, so Tick plays
            // them one after another.
            if (skillMove)
            {
                Move((int)bResult.m_camp, (int)bResult.m_pos,
                    (int)be.m_camp, (int)be.m_pos);
            }
            UseSkill((int)bResult.m_camp, (int)bResult.m_pos,
                (int)be.m_camp, (int)be.m_pos,
                (int)bResult.m_id, BuildSkillRet(bResult.m_bl));
            if (skillMove)
            {
                MoveBack(bResult.m_camp, bResult.m_pos);
            }
            // Codes of targets that have a live actor are broadcast; targets without one are
            // skipped.
            List<uint> targetList = new List<uint>();
            for (int i = 0; i < bResult.m_bl.Count; i++)
            {
                BeAttack t_be = bResult.m_bl[i];
                Character t_target = GetActor((int)t_be.m_camp, (int)t_be.m_pos);
                if (t_target != null)
                {
                    targetList.Add(t_target.code);
                }
            }
            Game.Sig.PetRoundBattle.emit_BeAttackPets(targetList);
        }
        Game.Sig.PetRoundBattle.emit_PetBattleTurn(bResult.m_turn);
    }
    /// <summary>
    /// 在战场上添加战斗结果
    /// </summary>
    /// <param name="resluts"></param>
    public void AddBattleMsg(List<TrunBattleResult> resluts)
    {
        if (resluts != null)
        {
            // Results are appended after those already buffered, and the wait is cleared so
            // CheckRequestCmd may ask again at once if the buffer is still short.
            m_msgList.AddRange(resluts);
        }
        m_requestMsgWaitTime = 0;
    }
    /// <summary>
    /// 技能是直接出现在目标身边还是在攻击方和被攻击方中间移动
    /// </summary>
    /// <param name="skillId"></param>
    /// <returns></returns>
    private bool SkillShouldMove(uint skillId)
    {
        // True only when the skill proto exists and has no missile effect; an unknown skill
        // returns false, so the attacker stays in place.
        SkillProtoClient proto = Singleton<SkillManager>.Instance.GetSkillProto(skillId);
        if (proto != null && string.IsNullOrEmpty(proto.m_missileSfx))
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 构造返回的技能数据
    /// </summary>
    /// <param name="resultList"></param>
    /// <returns></returns>
    private string BuildSkillRet(List<BeAttack> resultList)
    {
        // Each target with a known code becomes code, "$", hp, "&"; for example, targets 5 with
        // 120 hp and 7 with 0 hp give "5$120&7$0&". Targets without an actor are left out, and an
        // empty or null list gives an empty string.
        StringBuilder t_skillret = new StringBuilder();
        if (resultList != null)
        {
            for (int i = 0; i < resultList.Count; i++)
            {
                BeAttack t_target = resultList[i];
                uint t_beattackCode = this.TransformPosToCode(t_target.m_camp, t_target.m_pos);
                if (t_beattackCode != 0)
                {
                    t_skillret.Append(t_beattackCode);
                    t_skillret.Append(inSkillRetMark);
                    t_skillret.Append(t_target.m_hp);
                    t_skillret.Append(BetweenSkillRetMark);
                }
            }
        }
        return t_skillret.ToString();
    }
    /// <summary>
    /// 根据阵营和站位获取角色code
    /// </summary>
    /// <param name="actorCamp"></param>
    /// <param name="actorIndex"></param>
    /// <returns></returns>
    private uint TransformPosToCode(int actorCamp, int actorIndex)
    {
        // 0 means no actor; GenCode starts codes at 1, so live actors do not use 0.
        Character t_actor = this.GetActor(actorCamp, actorIndex);
        if (t_actor != null)
        {
            return t_actor.code;
        }
        return 0;
    }
    /// <summary>
    /// 让player移动到target的边上
    /// </summary>
    /// <param name="actorCamp"></param>
    /// <param name="actorIndex"></param>
    /// <param name="targetCamp"></param>
    /// <param name="targetIndex"></param>
    public void Move(int actorCamp, int actorIndex, int targetCamp, int targetIndex)
    {
        // Either lookup may be null, in which case the private Move queues nothing.
        Character actor = GetActor(actorCamp, actorIndex);
        Character target = GetActor(targetCamp, targetIndex);
        Move(actor, target);
    }
    /// <summary>
    /// 移动回创建点
    /// </summary>
    /// <param name="actorCamp"></param>
    /// <param name="actorIndex"></param>
    public void MoveBack(int actorCamp, int actorIndex)
    {
        Character actor = GetActor(actorCamp, actorIndex);
        // No command is queued when the slot is missing; MoveToPos also ignores a null actor.
        Transform slot = GetSlot(actorCamp, actorIndex);
        if (slot == null)
        {
            return;
        }
        // Reset flag 1 is passed here, while moves toward a target pass 0.
        MoveToPos(actor, new Vector2(slot.position.x, slot.position.z), 1);
    }
    /// <summary>
    /// 施放技能的表现
    /// </summary>
    /// <param name="actorCamp"></param>
    /// <param name="actorIndex"></param>
    /// <param name="targetCamp"></param>
    /// <param name="targetIndex"></param>
    /// <param name="skillid"></param>
    public void UseSkill(int actorCamp, int actorIndex, int targetCamp, int targetIndex, int skillid, string skillret)
    {
        Character actor = GetActor(actorCamp, actorIndex);
        Character target = GetActor(targetCamp, targetIndex);
        // Skipped when either side has no actor.
        if (actor == null || target == null)
        {
            return;
        }
        // The first argument is always 1; for example, target 7, skill 300 and result "7$0&" give
        // "animeffect 1 7 300 7$0&".
        string cmd = string.Format("animeffect {0} {1} {2} {3}", 1, target.code, skillid, skillret);
        ListString cmds = null;
        // The actor's queue is created on first use.
        if (!m_cmds.TryGetValue(actor.code, out cmds))
        {
            cmds = new ListString();
            m_cmds[actor.code] = cmds;
        }
        cmds.Add(cmd);
    }
    #region private
    public void Tick(float deltatime)
    {
        // Nothing runs, not even actor updates, until 3000 ms after Initialize.
        if ((GameTime.GetNowTimeMillisecond() - m_countDownTime) < 3000)        // 倒计时
            return;
        // A new result is converted only when the last commanded actor is idle, so results play
        // one at a time; the request timer also counts down only on these ticks.
        if (CheckCmdDone())
        {
            AnalysisBattleMsgToCmd(FetchMsg());
            CheckRequestCmd(deltatime);
        }
        bool hasRun = false;
        // Needs m_groups from a successful Initialize.
        for (int g = 0; g < m_groups.Length; ++g)
        {
            List<UInt32> glist = m_groups[g];
            if (glist == null)
                continue;
            for (int i = 0; i < glist.Count; ++i)
            {
                var code = glist[i];
                Character actor = null;
                m_actors.TryGetValue(code, out actor);
                if (actor != null)
                {
                    // Each idle actor receives one queued command per tick, and the last one to
                    // receive a command becomes m_nowRunMan.
                    if (actor.actionCmdController != null && !actor.actionCmdController.IsActionExecuting())
                    {
                        var cmd = FetchCmd(code);
                        if (!String.IsNullOrEmpty(cmd))
                        {
                            hasRun = true;
                            m_nowRunMan = actor;
                            actor.RunASMCmd(cmd);
                        }
                    }
                }
                else
                {
                    // For a code with no live actor, the head command is still dequeued and
                    // dropped, so its queue drains.
                    if (code != 0)
                    {
                        var cmd = FetchCmd(code);
                        if (!String.IsNullOrEmpty(cmd))
                        {
                        }
                    }
                }
            }
        }
        // 这里判断战斗是否结束,结束的话：展示结算界面，请求战斗服释放战斗
        if (!m_isHandleEnd)
        {
            // The battle ends only on a tick that started no command, and only when IsBattleEnd
            // holds.
            bool battleEnd = !hasRun && IsBattleEnd();
            if (battleEnd)
            {
                m_isHandleEnd = true;
                EndBattle();
            }
        }
        // A copy of the keys is iterated, so actors removed during an update do not break the
        // loop; TryGetValue skips those.
        List<UInt32> t_actorList = m_actors.Keys.ToList<UInt32>();
        if (t_actorList != null)
        {
            for (int i = 0; i < t_actorList.Count; i++)
            {
                Character tempCharacter = null;
                if (m_actors.TryGetValue(t_actorList[i], out tempCharacter))
                {
                    if (tempCharacter != null && tempCharacter.transform != null)
                    {
                        tempCharacter.Update(deltatime);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 创建怪物
    /// </summary>
    /// <param name="monsterId"></param>
    /// <param name="name"></param>
    /// <param name="x"></param>
    /// <param name="z"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public MonsterActor CreateMonster(UInt32 monsterId, string name, float x, float z, Transform parent)
    {
        // Returns null when the monster table has no row for the id.
        Database.Monster monster = Database.Monster.Get((int)monsterId);
        if (monster == null)
        {
            return null;
        }
        RoleLoader.MonsterInitInfo androidScene = new RoleLoader.MonsterInitInfo();
        androidScene.m_id = monsterId;
        androidScene.m_x = x;
        androidScene.m_z = z;
        // The table speed is multiplied by the pet_warspeed setting, e.g. 4 × 1.5 gives 6.
        androidScene.m_speed = monster.MoveSpeed * GetConfSpeedUp();
        // Each actor gets a fresh code from GenCode, which is also its key in m_actors.
        androidScene.m_code = GenCode();
        if (string.IsNullOrEmpty(name))
        {
            name = androidScene.MakeName();
        }
        try
        {
            MonsterActor monsterActor = new MonsterActor();
            // On failure the half-built actor is uninitialized; any exception is swallowed and
            // null is returned.
            if (monsterActor.Initialize(m_scene, androidScene) == true)
            {
                monsterActor.gameObject.name = name;
                monsterActor.gameObject.transform.parent = parent;
                // The actor faces along the slot's forward axis.
                var targetPoint = parent.position + parent.forward;
                monsterActor.LookAtPosition(targetPoint, false);
                // The scale from the table is applied again after Initialize.
                monsterActor.bodyScale = (float)monster.ModelScal;
                m_actors.Add(androidScene.m_code, monsterActor);
                return monsterActor;
            }
            else
            {
                monsterActor.Uninitialize();
            }
        }
        catch (Exception)
        {
        }
        return null;
    }
    /// <summary>
    /// 创建战斗Pet
    /// </summary>
    /// <param name="petId"></param>
    /// <param name="name"></param>
    /// <param name="x"></param>
    /// <param name="z"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public PetActor CreatePet(uint petId, string name, float x, float z, Transform parent)
    {
        Database.Pet pet = Database.Pet.Get((int)petId);
        if (pet == null)
        {
            return null;
        }
        RoleLoader.PetInitInfo showScene = new RoleLoader.PetInitInfo();
        showScene.m_id = petId;
        showScene.m_x = x;
        showScene.m_z = z;
        // RunSpeed is scaled by the same war speed factor as monster speed.
        showScene.m_speed = pet.RunSpeed * GetConfSpeedUp();
        showScene.m_code = GenCode();
        if (string.IsNullOrEmpty(name))
        {
            name = showScene.MakeName();
        }
        try
        {
            PetActor petActor = new PetActor();
            if (petActor.Initialize(m_scene, showScene) == true)
            {
                petActor.gameObject.name = name;
                petActor.gameObject.transform.parent = parent;
                var targetPoint = parent.position + parent.forward;
                petActor.LookAtPosition(targetPoint, false);
                // The animation speed scale and the war model scale come from the pet row.
                petActor.moveSpeedScale = pet.AnimSpeedScale;
                petActor.bodyScale = pet.petwarModelScale;
                m_actors.Add(showScene.m_code, petActor);
                return petActor;
            }
            else
            {
                petActor.Uninitialize();
            }
        }
        catch (Exception)
        {
        }
        return null;
    }

    private float GetConfSpeedUp()
    {
        // Uses the first float parameter of the pet_warspeed setting, or 1 when the setting is
        // absent.
        var monsterClient = Database.GlobalSetup.Get("pet_warspeed");
        if (monsterClient != null)
        {
            return monsterClient.setpara.Get<float>(0);
        }
        return 1.0f;
    }

    /// <summary>
    /// 战斗结束
    /// </summary>
    private void EndBattle()
    {
        // The signal fires and the countdown closes in every case; the end request is sent only
        // when the activity manager exists, and it carries that manager's battle type.
        Game.Sig.PetRoundBattle.emit_PetBattleOver();
        CloseCountDownPanel();
        U2GS_RequestBattleEnd bend = new U2GS_RequestBattleEnd();
        if (Singleton<MountAndPet.PetActivityManager>.Instance != null)
        {
            bend.m_type = Singleton<MountAndPet.PetActivityManager>.Instance.BattleType;
            Network.Networker.Instance.SendMessage(bend);
        }
    }
    /// <summary>
    /// 关闭倒计时面板
    /// </summary>
    private void CloseCountDownPanel()
    {
        if (Singleton<SinglePanelMgr>.Instance != null)
        {
            CountDownPanel panel = Singleton<SinglePanelMgr>.Instance.TryGetCountDownPanel();
            if ((panel != null) && (Singleton<UIManager>.Instance != null))
            {
                Singleton<UIManager>.Instance.CloseScene(panel, true);
            }
        }
    }
    /// <summary>
    /// 关闭战场战斗
    /// </summary>
    public void CloseBattleFiled()
    {
        // Hidden UI is restored before teardown.
        ShowUIPanel();
        Uninitialize();
    }
    private bool CheckCmdDone()
    {
        bool ret = false;
        ListString cmds = null;
        // True when no actor has run yet, or when the last one is idle, its queue is empty and
        // missleEnd is true; a last actor without a controller keeps this false.
        if ((m_nowRunMan == null)
            || (
                m_nowRunMan.actionCmdController != null
                && !m_nowRunMan.actionCmdController.IsActionExecuting()  // 当前角色执行完了动作
                && (!m_cmds.TryGetValue(m_nowRunMan.code, out cmds) || cmds.Count == 0) // 没有在队中的命令了
                && (missleEnd) // 飞行结束
                ))
            ret = true;
        return ret;
    }
    private bool IsBattleEnd()
    {
        // Requires the turn to be over, no buffered results, and the last commanded actor idle
        // with no missile in flight; m_nowRunMan must be set, so at least one command must have
        // run.
        return m_thisTurnOver && m_msgList.Count == 0 && m_nowRunMan != null
            && m_nowRunMan.actionCmdController != null
            && !m_nowRunMan.actionCmdController.IsActionExecuting()
            && m_missleEnd == true;
    }

    private void Awake()
    {

    }
    private UInt32 m_codeGen = 0;
    private UInt32 GenCode()
    {
        // Pre-increment, so the first code is 1.
        return ++m_codeGen;
    }

    private void OnDestroy()
    {
        // If a battle is live when the object is destroyed, the end is requested from the server
        // and the field is closed.
        if (initialized)
        {
            SkipBattle();
            CloseBattleFiled();
        }
        else
        {
            Uninitialize();
        }
    }
    private void Move(Character actor, Character target)
    {
        if (actor == null || target == null)
        {
            return;
        }
        Common.Math2d.Circle circle;
        circle.center = target.position2d;
        // The stop circle is centred on the target; for example, radii of 1 and 0.8 give 1 + 0.8 −
        // 0.5 = 1.3.
        circle.radius = target.logicBodyRadius + actor.logicBodyRadius - m_moveRadiusCorrect;

        Common.Math2d.LineSegment line;
        line.start = actor.position2d;
        line.end = circle.center;

        Vector2 endPos = circle.center;

        // The segment runs from the actor to the target's centre; the first intersection point is
        // used, otherwise the actor walks to the centre.
        Vector2[] insectPoints = Common.Math2d.Intersect_LineSegment_Circle(circle, line);
        if (insectPoints != null && insectPoints.Length != 0)
        {
            endPos = insectPoints[0];
        }
        // The 2D point's x and y become the command's coordinates, with reset flag 0.
        string cmd = string.Format("simplemove {0} {1} 0", endPos.x, endPos.y);
        ListString cmds = null;
        if (!m_cmds.TryGetValue(actor.code, out cmds))
        {
            cmds = new ListString();
            m_cmds[actor.code] = cmds;
        }
        cmds.Add(cmd);
    }
    private void MoveToPos(Character actor, Vector2 pos, UInt32 resetflag = 0)
    {
        if (actor == null)
        {
            return;
        }
        // resetflag defaults to 0; MoveBack passes 1.
        string cmd = string.Format("simplemove {0} {1} {2}", pos.x, pos.y, resetflag);
        ListString cmds = null;
        if (!m_cmds.TryGetValue(actor.code, out cmds))
        {
            cmds = new ListString();
            m_cmds[actor.code] = cmds;
        }
        cmds.Add(cmd);
    }
    private void UseSkill()
    {

    }
    private Character GetActor(int camp, int index)
    {
        Character ret = null;
        // Null for an unknown camp, an index beyond the group, or an empty slot.
        if (m_groups == null || m_groups.Length <= camp || m_groups[camp].Count <= index)
        {
            return ret;
        }
        UInt32 code = m_groups[camp][index];
        m_actors.TryGetValue(code, out ret);
        return ret;
    }
    /// <summary>
    /// 移除战斗Actor
    /// </summary>
    /// <param name="code"></param>
    public void RemoveActor(UInt32 code)
    {
        // Slot entries in m_groups keep the removed code, so later lookups through them find no
        // actor.
        if (m_actors != null && m_actors.ContainsKey(code))
        {
            m_actors.Remove(code);
        }
        // Clearing the current runner lets CheckCmdDone pass again.
        if ((m_nowRunMan != null) && (m_nowRunMan.code == code))
        {
            m_nowRunMan = null;
        }
    }
    private TrunBattleResult FetchMsg()
    {
        TrunBattleResult t = null;
        // Oldest result first; null when the buffer is empty.
        if (m_msgList.Count > 0)
        {
            t = m_msgList[0];
            m_msgList.RemoveAt(0);
        }
        return t;
    }
    private Transform GetSlot(int camp, int index)
    {
        Transform ret = null;
        if (m_slots == null || m_slots.Length <= camp)
        {
            return ret;
        }
        List<Transform> tslist = m_slots[camp];
        if (tslist == null || tslist.Count <= index)
        {
            return ret;
        }
        ret = tslist[index];
        return ret;
    }
    private string FetchCmd(UInt32 code)
    {
        string ret = string.Empty;
        ListString cmds = null;
        if (m_cmds.TryGetValue(code, out cmds))
        {
            if (cmds.Count > 0)
            {
                // Takes the head of the actor's queue; the result is an empty string when there is
                // none.
                ret = cmds[0];
                cmds.RemoveAt(0);
            }
        }
        return ret;
    }
    private void CheckRequestCmd(float deltTime)
    {
        if (m_requestMsgWaitTime > 0)
        {
            m_requestMsgWaitTime -= deltTime;
        }
        // A request for m_requestMsgNum (7) results is sent when the wait has expired, the turn is
        // not over and fewer than 2 results are buffered, and the method then waits 3 seconds; for
        // example, with 1 buffered and 0.2 left on the timer, a 0.3 tick triggers a request.
        if ((m_requestMsgWaitTime <= 0) && (!m_thisTurnOver) && (m_msgList.Count < m_minMsgNumToRequestMsg))
        {
            U2GS_RequestBattleAck ack = new U2GS_RequestBattleAck();
            ack.m_num = m_requestMsgNum;
            Network.Networker.Instance.SendMessage(ack);
            m_requestMsgWaitTime = m_requestMsgWaitTimeConst;
        }
    }
    #endregion
    public void SkipBattle()
    {
        // The stop request goes to the server first, then the normal end handling runs.
        RequestEndBattleMsg();
        EndBattle();
    }
    /// <summary>
    /// 请求战斗服关闭战斗
    /// </summary>
    private void RequestEndBattleMsg()
    {
        U2GS_RequestBattleAck ack = new U2GS_RequestBattleAck();
        // Sends a count of 0 in the field that normal requests fill with m_requestMsgNum.
        ack.m_num = 0;
        Network.Networker.Instance.SendMessage(ack);
    }
}
