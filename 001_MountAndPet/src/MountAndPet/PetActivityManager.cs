using System;
using Network;
using Network.Messages;
using PelnoTra;
using PelnoTra.TurnBasedActor;
using UnityEngine;

namespace MountAndPet
{
    // Drives the turn-based pet battles: the server's init list sets up the battlefield with its
    // actors, its result lists feed the playback, the program's frame ticks it, and once the
    // battle is over (played to its end or skipped) the field closes.
    public class PetActivityManager : Singleton<PetActivityManager>
    {
        // TurnBattleInit.m_type of a pet; any other type is a monster.
        public const byte ActorTypePet = 0;

        // The kind of battle the player is in, sent back with the end of the battle.
        public byte BattleType;

        private NetMessageReg m_msgReg;
        private TurnBasedMultiplayerController m_controller;
        private bool m_battleOver;

        public override void Initialize()
        {
            if (m_msgReg != null)
            {
                return;
            }
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_TrunBattleInitList>(OnTrunBattleInitList),
                NetMessageReg.Bind<GS2U_TrunBattleResultList>(OnTrunBattleResultList));
            Game.Sig.PetRoundBattle.slot_PetBattleOver += OnPetBattleOver;
        }

        // A battle still on the field is skipped as its controller goes.
        public override void Uninitialize()
        {
            if (m_msgReg == null)
            {
                return;
            }
            m_msgReg.Dispose();
            m_msgReg = null;
            Game.Sig.PetRoundBattle.slot_PetBattleOver -= OnPetBattleOver;
            if (m_controller != null)
            {
                UnityEngine.Object.Destroy(m_controller.gameObject);
                m_controller = null;
            }
            m_battleOver = false;
        }

        // Each frame: the battle plays on, and the field closes the frame its end is handled.
        public void Tick(float deltaTime)
        {
            if (m_controller == null || !m_controller.initialized)
            {
                return;
            }
            if (!m_battleOver)
            {
                m_controller.Tick(deltaTime);
            }
            if (m_battleOver)
            {
                m_battleOver = false;
                m_controller.CloseBattleFiled();
            }
        }

        // One entry per actor: camps and slots count from 0. The actors of the battle live in a
        // scene of their own, which only the battle ticks.
        private void OnTrunBattleInitList(GS2U_TrunBattleInitList msg)
        {
            if (msg.m_il == null)
            {
                return;
            }
            if (m_controller == null)
            {
                m_controller = new GameObject("TurnBasedBattle").AddComponent<TurnBasedMultiplayerController>();
            }
            else if (m_controller.initialized)
            {
                m_controller.CloseBattleFiled();
            }
            m_battleOver = false;

            int camps = 0;
            foreach (TurnBattleInit init in msg.m_il)
            {
                camps = Math.Max(camps, init.m_camp + 1);
            }
            Scene scene = new Scene(WorldState.activeScene != null ? WorldState.activeScene.mapId : 0);
            if (!m_controller.Initialize(scene, camps))
            {
                // the battlefield has no slots for these camps
                m_controller.SkipBattle();
                return;
            }
            foreach (TurnBattleInit init in msg.m_il)
            {
                Character actor = init.m_type == ActorTypePet
                    ? m_controller.CreateActor<PetActor>(init.m_camp, init.m_pos, (uint)init.m_id, null)
                    : m_controller.CreateActor<MonsterActor>(init.m_camp, init.m_pos, (uint)init.m_id, null);
                if (actor != null)
                {
                    actor.props.SetBaseProp(RolebaseAttribute.Hp, (int)init.m_hp);
                }
            }
        }

        // An empty list: the server has no more results, so the battle ends once the buffered
        // ones are played.
        private void OnTrunBattleResultList(GS2U_TrunBattleResultList msg)
        {
            if (m_controller == null || !m_controller.initialized)
            {
                return;
            }
            m_controller.AddBattleMsg(msg.m_rl);
            if (msg.m_rl == null || msg.m_rl.Count == 0)
            {
                m_controller.thisTurnOver = true;
            }
        }

        private void OnPetBattleOver()
        {
            m_battleOver = true;
        }
    }
}
