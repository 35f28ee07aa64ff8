/*
 * Xunit tests of the client's entity model. The first class builds scenes and actors by hand and
 * advances them with scene updates, which move commands through each actor's action controller and
 * state machine. The second class boots the whole client against the game-server helper of its
 * base class and checks the local player it gets. Tests read back FSM state ids, transform
 * positions and command flags, which are the only outputs the entity code exposes.
 * LPSkillComponent is tested on its own, with no scene.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;
using Network.Messages;
using PelnoTra;
using PelnoTra.TurnBasedActor;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    // The entity model: characters in the scene run their commands through the controller and the
    // FSM as the scene ticks them. Monsters and combos read the config database.
    [Collection("Lua")]
    public class EntityTests
    {
        /// <summary>
        /// Taking LuaBoot makes xunit hand in the Lua collection's shared fixture, so the VM is
        /// started before any entity is made; the constructor needs nothing else from it.
        /// </summary>
        public EntityTests(LuaBoot boot)
        {
        }

        /// <summary>
        /// Builds a player with code 7 and sets its move speed after Initialize, so each test picks
        /// the speed its distances are worked out from.
        /// </summary>
        static LocalPlayer MakeLocalPlayer(Scene scene, float moveSpeed)
        {
            RoleLoader.PlayerInitInfo info = new RoleLoader.PlayerInitInfo();
            info.m_code = 7;
            info.m_baseInfo = new RoleBaseInfo { m_code = 7, m_name = "Ayla", m_career = 1, m_level = 12 };
            LocalPlayer lp = new LocalPlayer();
            // Initialize must succeed before props, body or controller are used.
            Assert.True(lp.Initialize(scene, info));
            lp.props.SetBattleProp(AllBattleProp.Movespeed, moveSpeed);
            return lp;
        }

        /// <summary>
        /// Advances the scene in whole frames of Time.deltaTime until the frame sum reaches the
        /// given seconds; float sums can add one extra frame, which the range checks allow for.
        /// </summary>
        static void Tick(Scene scene, float seconds)
        {
            for (float t = 0f; t < seconds; t += Time.deltaTime)
            {
                scene.Update(Time.deltaTime);
            }
        }

        // A free Move walks the player until it is stopped; after more than 2 s of walking the
        // stop clip plays once, and the player is idle when it is over.
        [Fact]
        public void MoveWalksAndStopAfterLongWalkPlaysStopClip()
        {
            Scene scene = new Scene(1);
            LocalPlayer lp = MakeLocalPlayer(scene, 4f);
            Animation anim = lp.body.gameObject.AddComponent<Animation>();
            anim.AddClip(new AnimationClip { name = "stop", length = 0.5f }, "stop");

            ActionCmd move = new ActionCmd(ActionCmdId.Move);
            move.position = new Vector3(1f, 0f, 0f);
            lp.actionCmdController.QueueAction(move);
            // At 4 units/s for 2.5 s the player covers about 10 units along +x, which is past the
            // 2 s walk that makes a stop clip play.
            Tick(scene, 2.5f);
            Assert.Equal(EntityState.Move, lp.fsm.currentStateId);
            // 4 × 2.5 = 10; the range allows for the frame rounding in Tick.
            Assert.InRange(lp.transform.position.x, 9.5f, 10.5f);
            Assert.Equal(0f, lp.transform.position.z);

            Assert.True(lp.actionCmdController.StopAction());
            // The stop only shows in the FSM after the next scene update.
            scene.Update(Time.deltaTime);
            Assert.Equal(EntityState.MoveStop, lp.fsm.currentStateId);
            Assert.Equal("stop", lp.animation.currentClip);
            Assert.Equal(WrapMode.Once, anim.GetClip("stop").wrapMode);
            float stoppedAt = lp.transform.position.x;

            // The clip lasts 0.5 s, so after 0.3 s the player is still in MoveStop.
            Tick(scene, 0.3f);
            Assert.Equal(EntityState.MoveStop, lp.fsm.currentStateId);
            Tick(scene, 0.2f);
            Assert.Equal(EntityState._Begin, lp.fsm.currentStateId);
            // The player does not move while the stop clip plays, so x stays where it was when the
            // stop came.
            Assert.Equal(stoppedAt, lp.transform.position.x);
            Assert.False(lp.actionCmdController.IsActionExecuting());
            lp.Uninitialize();
        }

        // A short walk ends straight in idle; a mounted player never plays the stop clip.
        [Fact]
        public void ShortWalkOrMountedWalkStopsWithoutStopClip()
        {
            Scene scene = new Scene(1);
            LocalPlayer lp = MakeLocalPlayer(scene, 4f);
            ActionCmd move = new ActionCmd(ActionCmdId.Move);
            move.position = new Vector3(0f, 0f, 1f);
            lp.actionCmdController.QueueAction(move);
            // One second of walking is below the 2 s threshold, so the stop goes straight to
            // _Begin.
            Tick(scene, 1f);
            lp.actionCmdController.StopAction();
            scene.Update(Time.deltaTime);
            Assert.Equal(EntityState._Begin, lp.fsm.currentStateId);

            // Even after 3 s of walking, which would normally play the stop clip, mounting skips
            // it.
            lp.mounted = true;
            move = new ActionCmd(ActionCmdId.Move);
            move.position = new Vector3(0f, 0f, 1f);
            lp.actionCmdController.QueueAction(move);
            Tick(scene, 3f);
            lp.actionCmdController.StopAction();
            scene.Update(Time.deltaTime);
            Assert.Equal(EntityState._Begin, lp.fsm.currentStateId);
            lp.Uninitialize();
        }

        // A new command ends a free Move, and a MoveTo ends where it was sent.
        [Fact]
        public void NewCommandEndsFreeMoveAndMoveToArrives()
        {
            Scene scene = new Scene(1);
            LocalPlayer lp = MakeLocalPlayer(scene, 5f);
            ActionCmd move = new ActionCmd(ActionCmdId.Move);
            move.position = new Vector3(-1f, 0f, 0f);
            lp.actionCmdController.QueueAction(move);
            // At 5 units/s for 1 s the player is near x = -5 when the MoveTo is queued.
            Tick(scene, 1f);
            ActionCmd moveTo = new ActionCmd(ActionCmdId.MoveTo);
            moveTo.position = new Vector3(0f, 0f, 3f);
            lp.actionCmdController.QueueAction(moveTo);
            // The controller reports a command running straight after queueing, before any further
            // update.
            Assert.True(lp.actionCmdController.IsActionExecuting());
            // From about (-5, 0, 0) to (0, 0, 3) is about 5.83 units, roughly 1.17 s at 5/s, well
            // inside the 2 s ticked.
            Tick(scene, 2f);
            Assert.True(move.finished);
            Assert.True(moveTo.finished);
            // The exact match shows that a MoveTo ends on its target point.
            Assert.Equal(new Vector3(0f, 0f, 3f), lp.transform.position);
            lp.Uninitialize();
        }

        // A monster actor's queued commands run one after another, each once the one before it is
        // done; a command it has no state for is dropped.
        [Fact]
        public void QueuedActionsRunOneAfterAnother()
        {
            Scene scene = new Scene(1);
            RoleLoader.MonsterInitInfo info = new RoleLoader.MonsterInitInfo();
            info.m_id = 50002;
            info.m_code = 900;
            info.m_speed = 2f;
            MonsterActor actor = new MonsterActor();
            Assert.True(actor.Initialize(scene, info));
            Assert.Same(actor, scene.Find<MonsterActor>(900));
            // The 1.5 scale is not set here; it comes from what the actor reads for monster id
            // 50002.
            Assert.Equal(1.5f, actor.bodyScale);
            Assert.Equal(2f, actor.props.GetBattleProp(AllBattleProp.Movespeed));

            ActionCmd there = new ActionCmd(ActionCmdId.SimpleMove) { position = new Vector3(2f, 0f, 0f) };
            ActionCmd wait = new ActionCmd(ActionCmdId.Wait) { time = 0.5f };
            ActionCmd unknown = new ActionCmd(ActionCmdId.MoveTo) { position = new Vector3(9f, 0f, 9f) };
            ActionCmd back = new ActionCmd(ActionCmdId.SimpleMove) { position = new Vector3(2f, 0f, 2f) };
            actor.actionCmdController.QueueAction(there);
            actor.actionCmdController.QueueAction(wait);
            actor.actionCmdController.QueueAction(unknown);
            actor.actionCmdController.QueueAction(back);
            // The count includes every queued command, even the MoveTo that the monster has no
            // state for.
            Assert.Equal(4, actor.actionCmdController.GetActionNum());

            Tick(scene, 0.5f);
            Assert.Equal(EntityState.SimpleMove, actor.fsm.currentStateId);
            // At 2 units/s for 0.5 s the actor is near x = 1.
            Assert.InRange(actor.transform.position.x, 0.9f, 1.1f);
            // The 2-unit leg takes 1 s, so by 1.1 s it has arrived and the Wait has begun; the
            // count drops from 4 to 3.
            Tick(scene, 0.6f);
            Assert.True(there.finished);
            Assert.Equal(EntityState.Wait, actor.fsm.currentStateId);
            Assert.Equal(new Vector3(2f, 0f, 0f), actor.transform.position);
            Assert.Equal(3, actor.actionCmdController.GetActionNum());

            // What is left is the 0.5 s wait, the dropped MoveTo and a 2-unit leg of 1 s, about
            // 1.5 s in all, so 2 s covers it.
            Tick(scene, 2f);
            Assert.True(wait.finished);
            // A dropped command is still marked finished, so nothing waits on it.
            Assert.True(unknown.finished);
            Assert.True(back.finished);
            Assert.Equal(new Vector3(2f, 0f, 2f), actor.transform.position);
            Assert.False(actor.actionCmdController.IsActionExecuting());
            Assert.Equal(EntityState._Begin, actor.fsm.currentStateId);

            actor.Uninitialize();
            // Uninitialize also takes the actor out of the scene's lookup by code.
            Assert.Null(scene.FindEntity(900));
        }

        // Slot 1's combo follow-up wins, then slot 2's, then the random general skill; a combo
        // goes back to its start after its last skill.
        [Fact]
        public void LPSkillPicksComboFollowUpThenRandomGeneralSkill()
        {
            LPSkillComponent skills = new LPSkillComponent();
            skills.generalSkill1 = new SkillInfo { m_id = 1001 };
            // With only slot 1 set, the random pick gives 0, so both slots are needed before it
            // picks anything.
            Assert.Equal(0u, skills.randomGeneralSkillId);
            skills.generalSkill2 = new SkillInfo { m_id = 2001 };

            HashSet<uint> picked = new HashSet<uint>();
            // Forty draws make it all but certain that both ids turn up if either can be picked.
            for (int i = 0; i < 40; ++i)
            {
                picked.Add(skills.randomGeneralSkillId);
            }
            Assert.Equal(new HashSet<uint> { 1001, 2001 }, picked);

            // Casting slot 2's starter returns it and makes 2002 the pending follow-up.
            Assert.Equal(2001u, skills.CheckComboSkill(2001, true));
            Assert.Equal(2002u, skills.randomGeneralSkillId);
            // Slot 1's follow-up 1002 now wins over slot 2's pending 2002.
            Assert.Equal(1001u, skills.CheckComboSkill(1001, true));
            Assert.Equal(1002u, skills.randomGeneralSkillId);
            // Casting slot 1's starter while its combo is under way gives the next step of the
            // combo.
            Assert.Equal(1002u, skills.CheckComboSkill(1001, true));
            Assert.Equal(1003u, skills.CheckComboSkill(1001, true));
            // After 1003, the last skill, slot 1 goes back to its start, so slot 2's pending
            // follow-up shows again.
            Assert.Equal(2002u, skills.randomGeneralSkillId);
            // Slot 2's starter now gives its follow-up, after which that combo also resets and the
            // random pick falls back to the two starters.
            Assert.Equal(2002u, skills.CheckComboSkill(2001, true));
            Assert.Contains(skills.randomGeneralSkillId, new uint[] { 1001, 2001 });
            // An id that starts neither slot's combo gives 0.
            Assert.Equal(0u, skills.CheckComboSkill(3001, true));
        }
    }

    // The world after login against the GameServer stand-in: the world state makes the local
    // player from the game server's pushes and ticks the scene each frame. The boot starts the
    // one Lua VM, so these tests join the Lua collection.
    [Collection("Lua")]
    public class WorldEntityTests : GameServerTests
    {
        /// <summary>
        /// The wait also needs a move speed above zero, so the battle props have arrived and not
        /// only the name; RunUntil gives up after 20 s.
        /// </summary>
        private static LocalPlayer EnterWorld(string account)
        {
            Boot(account);
            Assert.True(RunUntil(() => LocalPlayer() != null && LocalPlayer().GetProp_Name() == account
                && LocalPlayer().props.GetBattleProp(AllBattleProp.Movespeed) > 0f));
            return LocalPlayer();
        }

        private static LocalPlayer LocalPlayer()
        {
            // Null until the world state has an active scene, so the wait above can poll it safely
            // before the map loads.
            return WorldState.activeScene != null ? WorldState.activeScene.GetLocalPlayer() : null;
        }

        // The player has the name and properties the game server sent, stands where the map
        // change put it, is what LPersistentData holds, and walks as the frames run.
        [Fact]
        public void LocalPlayerIsMadeFromTheServersPushesAndWalksEachFrame()
        {
            LocalPlayer lp = EnterWorld("wanderer");
            RoleBaseInfo info = SceneLoadingState.playerBaseInfo.m_baseInfo;
            Assert.Equal("wanderer", lp.GetProp_Name());
            Assert.Equal(info.m_roleID, lp.GetProp_RoleID());
            Assert.Equal((uint)info.m_roleID, lp.code);
            Assert.Equal((int)info.m_level, lp.GetProp_Level());
            Assert.Equal((Career)info.m_career, lp.GetProp_Career());
            Assert.Equal((int)info.m_cur_hp, lp.props.GetBaseProp<int>(RolebaseAttribute.Hp));
            Assert.Equal((int)GameServer.StartGold, lp.props.GetBaseProp<int>(RolebaseAttribute.Gold));
            Assert.Equal(100f * info.m_level, lp.props.GetBattleProp(AllBattleProp.Maxhp));
            Assert.Equal(GameServer.MoveSpeed, lp.props.GetBattleProp(AllBattleProp.Movespeed));
            Assert.Equal((int)GameServer.MainCityMapId, WorldState.activeScene.mapId);
            Assert.Equal(new Vector3(10f, 0f, 10f), lp.transform.position);
            // The persistent data holds the player's own props and skill component, not copies, as
            // Assert.Same shows.
            Assert.Same(lp.props, LPersistentData.props);
            Assert.Equal(lp.code, LPersistentData.playerCode);
            Assert.Same(lp.skillComponent, LPersistentData.skillStatus);
            Assert.Equal(LPersistentData.PetMaxCount, LPersistentData.petPosIndexList.Count);

            ActionCmd moveTo = new ActionCmd(ActionCmdId.MoveTo) { position = new Vector3(13f, 0f, 14f) };
            lp.actionCmdController.QueueAction(moveTo);
            // Fifteen frames in, the 5-unit trip from (10, 0, 10) is still under way.
            EngineLoop.Run(15);
            Assert.Equal(EntityState.Move, lp.fsm.currentStateId);
            Assert.True(RunUntil(() => moveTo.finished));
            Assert.Equal(new Vector3(13f, 0f, 14f), lp.transform.position);
        }

        // Leaving the world clears LPersistentData, which then signals it, and drops the scene.
        [Fact]
        public void LeavingTheWorldClearsLPersistentDataAndSignals()
        {
            LocalPlayer lp = EnterWorld("leaver");
            int cleared = 0;
            // Counts how often the cleared signal fires.
            Game.SigDef.LPersistentData_Cleared onCleared = () => cleared++;
            Game.Sig.GameData.slot_LPersistentData_Cleared += onCleared;
            try
            {
                LoginLogic.QuitToStartGame(null, true);
                Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.Login));
            }
            finally
            {
                // Removing the handler in finally keeps it from counting in later tests even when
                // the wait fails.
                Game.Sig.GameData.slot_LPersistentData_Cleared -= onCleared;
            }
            // The signal fires exactly once for one quit.
            Assert.Equal(1, cleared);
            Assert.Null(LPersistentData.props);
            Assert.Equal(0u, LPersistentData.playerCode);
            Assert.Null(LPersistentData.skillStatus);
            Assert.Null(LPersistentData.buffCache);
            Assert.Empty(LPersistentData.petPosIndexList);
            // Unlike the other fields, the backboard is kept after clearing.
            Assert.NotNull(LPersistentData.backboard);
            Assert.Null(WorldState.activeScene);
            // A destroyed Unity object converts to false, so this checks that the player's
            // GameObject is gone.
            Assert.False(lp.gameObject);
        }
    }
}
