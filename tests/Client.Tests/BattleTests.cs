using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Common;
using HUD;
using Locale;
using MountAndPet;
using Network;
using Network.Messages;
using PelnoTra;
using PelnoTra.TurnBasedActor;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    // The turn-based pet battle as the world runs it: the server's messages reach PetActivityManager's
    // handlers, and each frame ticks the network, the battle and the engine as ClientProxy does.
    [Collection("Lua")]
    public class BattleTests : IDisposable
    {
        private ServerPeer m_peer;
        private int m_resultAsks;

        public BattleTests(LuaBoot boot)
        {
            EngineLoop.Reset();
            UIManager.Instance.Initialize();
            m_peer = new ServerPeer(Answer);
            Singleton<PetActivityManager>.Instance.Initialize();
        }

        public void Dispose()
        {
            Singleton<PetActivityManager>.Instance.Uninitialize();
            EngineLoop.RunFrame();
            m_peer.Dispose();
        }

        // The first ask for results gets two turns: the pet bites the monster (melee skill 601), the
        // monster roars back (missile skill 602) and kills it; later asks get the empty list.
        private IEnumerable<byte[]> Answer(MessageType id, BinaryReader req)
        {
            if (id != MessageType.MSG_U2GS_RequestBattleAck || req.ReadByte() == 0)
            {
                yield break;
            }
            List<TrunBattleResult> results = new List<TrunBattleResult>();
            if (m_resultAsks++ == 0)
            {
                results.Add(Result(0, 601, 1, 1, 40));
                results.Add(Result(1, 602, 2, 0, 0));
            }
            MemoryStream body = new MemoryStream();
            MessageSerializer.WriteList_TrunBattleResult(new BinaryWriter(body), results);
            yield return SocketClient.Pack(MessageType.MSG_GS2U_TrunBattleResultList, body.ToArray());
        }

        private static TrunBattleResult Result(byte camp, ushort skill, byte turn, byte targetCamp, int hp)
        {
            return new TrunBattleResult { m_camp = camp, m_pos = 0, m_id = skill, m_turn = turn,
                m_bl = new List<BeAttack> { new BeAttack { m_camp = targetCamp, m_pos = 0, m_hp = hp } } };
        }

        // Pet 1001 in the first slot of camp 0 against monster 50001 in the first slot of camp 1.
        private TurnBasedMultiplayerController StartBattle()
        {
            List<TurnBattleInit> inits = new List<TurnBattleInit>
            {
                new TurnBattleInit { m_id = 1001, m_type = PetActivityManager.ActorTypePet, m_camp = 0, m_pos = 0, m_hp = 100 },
                new TurnBattleInit { m_id = 50001, m_type = 1, m_camp = 1, m_pos = 0, m_hp = 100 },
            };
            m_peer.Send(MessageType.MSG_GS2U_TrunBattleInitList, w => MessageSerializer.WriteList_TurnBattleInit(w, inits));
            return GameObject.Find("TurnBasedBattle").GetComponent<TurnBasedMultiplayerController>();
        }

        private static void Frame()
        {
            Thread.Sleep(2);
            Networker.Instance.Update();
            Singleton<PetActivityManager>.Instance.Tick(Time.deltaTime);
            EngineLoop.RunFrame();
        }

        private static Vector2 Ground(Transform t)
        {
            return new Vector2(t.position.x, t.position.z);
        }

        // After the 3 s countdown the melee bite plays as move, animeffect and move back, the missile
        // roar as animeffect only; the hit targets take their hp and the pet dies. With the results
        // used up the end goes to the server with the battle's type (that of the monster) and the
        // field closes; the result panel shows the defeat and the pet's hp.
        [Fact]
        public void BattlePlaysEachResultAndEndsWithRequestBattleEnd()
        {
            List<int> turns = new List<int>();
            Game.SigDef.PetBattleTurn onTurn = turn => turns.Add(turn);
            Game.Sig.PetRoundBattle.slot_PetBattleTurn += onTurn;

            TurnBasedMultiplayerController battle = StartBattle();
            Character pet = battle.GetActor(1);
            Character monster = battle.GetActor(2);
            Assert.IsType<PetActor>(pet);
            Assert.IsType<MonsterActor>(monster);
            Transform petSlot = pet.transform.parent;
            Transform monsterSlot = monster.transform.parent;
            Assert.Equal("group1/point1", petSlot.parent.name + "/" + petSlot.name);
            Assert.Equal("group2/point1", monsterSlot.parent.name + "/" + monsterSlot.name);
            Vector2 slotAt = Ground(petSlot);
            Assert.Equal(slotAt, Ground(pet.transform));
            Assert.False(UIManager.Instance.canvas.baseChain.gameObject.activeSelf);
            Assert.NotNull(Singleton<SinglePanelMgr>.Instance.TryGetCountDownPanel());

            Thread.Sleep(3000);
            List<uint> petStates = new List<uint>();
            List<uint> monsterStates = new List<uint>();
            float nearest = float.MaxValue;
            Vector2 diedAt = Vector2.zero;
            for (int i = 0; i < 600 && battle.initialized; ++i)
            {
                Frame();
                if (pet.gameObject == null)
                {
                    break;
                }
                nearest = Math.Min(nearest, Vector2.Distance(Ground(pet.transform), Ground(monster.transform)));
                if (petStates.Count == 0 || petStates[petStates.Count - 1] != pet.fsm.currentStateId)
                {
                    petStates.Add(pet.fsm.currentStateId);
                    if (pet.fsm.currentStateId == EntityState.Dead)
                    {
                        diedAt = Ground(pet.transform);
                        Assert.True(pet.transform.forward.z > 0.99f); // faces the monster again
                    }
                }
                if (monsterStates.Count == 0 || monsterStates[monsterStates.Count - 1] != monster.fsm.currentStateId)
                {
                    monsterStates.Add(monster.fsm.currentStateId);
                }
            }
            Game.Sig.PetRoundBattle.slot_PetBattleTurn -= onTurn;

            petStates.RemoveAll(s => s == EntityState._Begin);
            monsterStates.RemoveAll(s => s == EntityState._Begin);
            Assert.Equal(new uint[] { EntityState.SimpleMove, EntityState.AnimPlayWithEffect, EntityState.SimpleMove, EntityState.Dead }, petStates);
            Assert.Equal(new uint[] { EntityState.BeAttacked, EntityState.AnimPlayWithEffect }, monsterStates);
            Assert.True(nearest < 0.5f);
            Assert.Equal(slotAt, diedAt);
            Assert.Equal(40, monster.props.GetBaseProp<int>(RolebaseAttribute.Hp));
            Assert.Equal(0, pet.props.GetBaseProp<int>(RolebaseAttribute.Hp));
            Assert.Equal(new List<int> { 1, 2 }, turns);

            Assert.Equal(7, m_peer.Got(MessageType.MSG_U2GS_RequestBattleAck)[0].ReadByte());
            List<BinaryReader> ends = m_peer.Got(MessageType.MSG_U2GS_RequestBattleEnd);
            Assert.Single(ends);
            Assert.Equal(1, ends[0].ReadByte());
            Assert.False(battle.initialized);
            Assert.Null(pet.gameObject);
            Assert.True(UIManager.Instance.canvas.baseChain.gameObject.activeSelf);
            PetRoundBattleResultPanel result = UIManager.Instance.FindUISceneByType<PetRoundBattleResultPanel>();
            Assert.Equal(TextManager.GetText_S(TextDef.common_PetBattle_Loose), result.GetChildComponent<UILabel>("Anchor/Result").text);
            Assert.Equal("Frost Wolf 0/100", result.GetChildComponent<UILabel>("Anchor/Hp").text);
        }

        // A skipped battle asks the server to close it (RequestBattleAck 0), sends its end and closes
        // the field on the next frame.
        [Fact]
        public void SkippingABattleSendsAckZeroAndEndsIt()
        {
            TurnBasedMultiplayerController battle = StartBattle();
            battle.SkipBattle();
            Frame();

            List<BinaryReader> acks = m_peer.Got(MessageType.MSG_U2GS_RequestBattleAck);
            Assert.Equal(new byte[] { 7, 0 }, acks.ConvertAll(r => r.ReadByte()));
            Assert.Single(m_peer.Got(MessageType.MSG_U2GS_RequestBattleEnd));
            Assert.False(battle.initialized);
            Assert.Null(Singleton<SinglePanelMgr>.Instance.TryGetCountDownPanel());
            Assert.True(UIManager.Instance.canvas.baseChain.gameObject.activeSelf);
        }
    }

    // A pet battle the GameServer stand-in starts as the player enters the world (against its
    // monster group 1): the Frost Wolf (120 hp, 35 attack) meets a monster of 100 hp and 20 attack.
    [Collection("Lua")]
    public class BattleWorldTests : GameServerTests
    {
        static TurnBasedMultiplayerController Battle()
        {
            GameObject go = GameObject.Find("TurnBasedBattle");
            return go != null && go.GetComponent<TurnBasedMultiplayerController>().initialized ? go.GetComponent<TurnBasedMultiplayerController>() : null;
        }

        // The HUD finds the battle's actors: each of the wolf's bites flies the hp the monster lost
        // over the monster, the last one down to 0.
        [Fact]
        public void EachHitFliesItsHpChangeOverTheActorHit()
        {
            m_server.battleOnEnterGroup = 1;
            Boot("tamer");
            Assert.True(RunUntil(() => Battle() != null && Battle().GetActor(2) != null));
            Character monster = Battle().GetActor(2);
            Assert.IsType<MonsterActor>(monster);
            List<string> flown = new List<string>();
            List<Entry_CombatMsg> playing = new List<Entry_CombatMsg>();
            Assert.True(RunUntil(() =>
            {
                EntryGens gen = HudWorldTests.Entry(monster.code);
                List<Entry_CombatMsg> now = gen != null ? new List<Entry_CombatMsg>(gen.m_playingMsgs) : new List<Entry_CombatMsg>();
                flown.AddRange(now.FindAll(m => !playing.Contains(m)).ConvertAll(m => m.picNames));
                playing = now;
                return Battle() == null;
            }));
            Assert.Equal(new[] { "ab35", "ab35", "ab30" }, flown);
        }

        // The wolf wins in three bites, taking two hits: the result panel shows the victory and the
        // wolf's hp left; its button closes it.
        [Fact]
        public void BattleEndShowsTheOutcomeAndThePetsHp()
        {
            m_server.battleOnEnterGroup = 1;
            Boot("victor");
            PetRoundBattleResultPanel panel = null;
            Assert.True(RunUntil(() => (panel = UIManager.Instance.FindUISceneByType<PetRoundBattleResultPanel>()) != null));
            Assert.Equal(TextManager.GetText_S(TextDef.common_PetBattle_Win), panel.GetChildComponent<UILabel>("Anchor/Result").text);
            Assert.Equal("Frost Wolf 80/120", panel.GetChildComponent<UILabel>("Anchor/Hp").text);

            UIEventListener.Get(panel.transform.Find("Anchor/ButtonClose").gameObject).onClick(null);
            EngineLoop.RunFrame();
            Assert.Null(UIManager.Instance.FindUISceneByType<PetRoundBattleResultPanel>());
        }
    }
}
