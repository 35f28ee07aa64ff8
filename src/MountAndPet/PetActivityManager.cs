using System;
using System.Collections.Generic;
using Common;
using Network;
using Network.Messages;
using PelnoTra;
using PelnoTra.TurnBasedActor;
using UnityEngine;

namespace MountAndPet
{
    // Drives the turn-based pet battles: the server's init list sets up the battlefield with its
    // actors, its result lists feed the playback, the program's frame ticks it, and once the
    // battle is over (played to its end or skipped) the field closes and the result panel opens.
    public class PetActivityManager : Singleton<PetActivityManager>
    {
        // TurnBattleInit.m_type of a pet; any other type is a monster.
        public const byte ActorTypePet = 0;

        // The kind of battle the player is in, sent back with the end of the battle.
        public byte BattleType;

        private NetMessageReg m_msgReg;
        private TurnBasedMultiplayerController m_controller;
        private bool m_battleOver;
        // Where the world camera watches a battle from: behind and above the player's camp (camp 0
        // stands on the near side of the field), looking down at the field's centre.
        private static readonly Vector3 ms_viewOffset = new Vector3(0f, 12f, -18f);
        private const float ViewPitch = 34f;

        private bool m_watching;
        private Vector3 m_cameraPos;
        private Quaternion m_cameraRot;
        // The actors of camp 0 (the player's pets) and of the other camps.
        private List<Character> m_pets = new List<Character>();
        private List<Character> m_foes = new List<Character>();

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
            SetBattleScene(null);
            Watch(false);
            m_battleOver = false;
        }

        // Each frame: the battle plays on, and the field closes the frame its end is handled; the
        // battle is won when no foe stands.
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
                bool won = m_foes.TrueForAll(foe => foe.props.GetBaseProp<int>(RolebaseAttribute.Hp) <= 0);
                List<RoundBattleResultHp> pets = m_pets.ConvertAll(pet => new RoundBattleResultHp
                {
                    m_petId = pet.props.id,
                    m_hp = pet.props.GetBaseProp<int>(RolebaseAttribute.Hp),
                    m_maxHp = (int)pet.props.GetBattleProp(AllBattleProp.Maxhp),
                });
                m_controller.CloseBattleFiled();
                SetBattleScene(null);
                Watch(false);
                PetRoundBattleResultPanel.Open(won, pets);
            }
        }

        // One entry per actor: camps and slots count from 0; the battle is of the type of the
        // actors the player's pets (camp 0) face. The actors of the battle live in a scene of their
        // own, which only the battle ticks and where the world scene finds them (for the HUD).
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
            m_pets.Clear();
            m_foes.Clear();
            TurnBattleInit foe = msg.m_il.Find(init => init.m_camp != 0);
            BattleType = foe != null ? foe.m_type : ActorTypePet;

            int camps = 0;
            foreach (TurnBattleInit init in msg.m_il)
            {
                camps = Math.Max(camps, init.m_camp + 1);
            }
            Scene scene = new Scene(WorldState.activeScene != null ? WorldState.activeScene.mapId : 0);
            SetBattleScene(scene);
            if (!m_controller.Initialize(scene, camps))
            {
                // the battlefield has no slots for these camps
                m_controller.SkipBattle();
                return;
            }
            Watch(true);
            foreach (TurnBattleInit init in msg.m_il)
            {
                Character actor = init.m_type == ActorTypePet
                    ? m_controller.CreateActor<PetActor>(init.m_camp, init.m_pos, (uint)init.m_id, null)
                    : m_controller.CreateActor<MonsterActor>(init.m_camp, init.m_pos, (uint)init.m_id, null);
                if (actor != null)
                {
                    actor.props.SetBaseProp(RolebaseAttribute.Hp, (int)init.m_hp);
                    actor.props.SetBattleProp(AllBattleProp.Maxhp, init.m_hp);
                    (init.m_camp == 0 ? m_pets : m_foes).Add(actor);
                }
            }
        }

        // The world camera (the one the HUD places its entries with) turns to the battlefield, the
        // controller's child, and back where it was.
        private void Watch(bool watch)
        {
            Camera camera = UIManager.Instance.Camera3D;
            if (camera == null || watch == m_watching)
            {
                return;
            }
            m_watching = watch;
            if (watch)
            {
                m_cameraPos = camera.transform.position;
                m_cameraRot = camera.transform.rotation;
                camera.transform.position = m_controller.transform.GetChild(0).position + ms_viewOffset;
                camera.transform.rotation = Quaternion.Euler(ViewPitch, 0f, 0f);
            }
            else
            {
                camera.transform.position = m_cameraPos;
                camera.transform.rotation = m_cameraRot;
            }
        }

        private static void SetBattleScene(Scene scene)
        {
            if (WorldState.activeScene != null)
            {
                WorldState.activeScene.battleScene = scene;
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
