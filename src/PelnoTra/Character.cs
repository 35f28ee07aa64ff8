using System;
using System.Collections.Generic;
using UnityEngine;
using UniScene;

namespace PelnoTra
{
    // A living entity: player, pet or monster. Its commands go through the controller to the
    // FSM, which the scene ticks with the physics FSM each frame.
    public class Character : Entity
    {
        // Who killed this character; carried by the RoleDead signal.
        public class DeadInfo
        {
            public uint m_deadActorCode;
        }

        protected Scene m_scene;
        protected ActionCmdController m_controller;
        protected EntityFSM m_fsm;
        protected EntityFSM m_physicsState;
        protected EntitySkin m_skin;
        protected VFXLODLevel m_vfxLODLevel;
        protected float m_logicBodyRadius;
        private float m_bodyScale = 1f;

        // The size of the model.
        public float bodyScale
        {
            get { return m_bodyScale; }
            set
            {
                m_bodyScale = value;
                if (body != null)
                {
                    body.localScale = Vector3.one * value;
                }
            }
        }

        public float logicBodyRadius { get { return m_logicBodyRadius; } }
        public Vector2 position2d { get { return new Vector2(transform.position.x, transform.position.z); } }
        public ActionCmdController actionCmdController { get { return m_controller; } }
        public EntityFSM fsm { get { return m_fsm; } }
        protected EntityFSM pfsm { get { return m_physicsState; } }

        // Makes the object, the model, the FSMs and the controller (in that order) and puts the
        // character into the scene; false when one of them fails.
        public bool Initialize(Scene scene, EntityInitInfo baseInfo)
        {
            m_scene = scene;
            code = baseInfo.m_code;
            gameObject = new GameObject(baseInfo.MakeName());
            transform.position = BaseScene.GetTerrainPosition(baseInfo.m_x, baseInfo.m_z);
            props = new RolePropertyComponent(this);
            props.id = baseInfo.m_id;
            m_physicsState = new EntityFSM(this);

            m_skin = LoadSkin(baseInfo);
            if (m_skin != null && m_skin.root != null)
            {
                body = m_skin.root.transform;
                body.parent = transform;
                body.localPosition = Vector3.zero;
                animation = new AnimationPlayer(m_skin.root);
            }
            if (!SetupFSM() || !InitializeCustom(baseInfo))
            {
                return false;
            }
            if (m_scene != null)
            {
                m_scene.AddEntity(this);
                Singleton<HUD.HUDTextMonoBehaviour>.Instance.ShowHead(this);
            }
            return true;
        }

        public void Uninitialize()
        {
            if (m_scene != null)
            {
                m_scene.RemoveEntity(this);
                m_scene = null;
            }
            if (m_controller != null)
            {
                m_controller.Clear();
            }
            if (m_skin != null)
            {
                m_skin.Destroy();
                m_skin = null;
            }
            if (gameObject != null)
            {
                UnityEngine.Object.Destroy(gameObject);
                gameObject = null;
            }
        }

        public virtual void Update(float deltaTime)
        {
            if (m_controller != null)
            {
                m_controller.Update(deltaTime);
            }
            if (m_physicsState != null)
            {
                m_physicsState.Update(deltaTime);
            }
            if (m_fsm != null)
            {
                m_fsm.Update(deltaTime);
            }
        }

        // Hands a command of the controller to the FSM.
        public void TranslateActionCmd(ActionCmd cmd)
        {
            if (m_fsm != null)
            {
                m_fsm.SetCmd(cmd);
            }
        }

        // Runs one line of the actor script a turn-based battle writes (numbers as the current
        // culture writes them):
        // "simplemove x z reset" goes straight to (x, z); with reset 1 it then faces the way it
        // faced before the move.
        // "animeffect 1 target skill code$hp&code$hp&..." turns to the target entity and plays the
        // skill's clip; each listed entity of the scene is left with that hp, shows the change as a
        // combat number, and dies at 0 or less, else plays its hit.
        public void RunASMCmd(string cmd)
        {
            string[] args = cmd.Split(' ');
            if (args[0] == "simplemove")
            {
                ActionCmd move = new ActionCmd(ActionCmdId.SimpleMove);
                move.position = BaseScene.GetTerrainPosition(float.Parse(args[1]), float.Parse(args[2]));
                move.resetDirection = args[3] == "1";
                m_controller.QueueAction(move);
            }
            else if (args[0] == "animeffect")
            {
                Character target = FindCharacter(uint.Parse(args[2]));
                if (target != null)
                {
                    LookAtPosition(target.transform.position, true);
                }
                SkillProtoClient proto = Singleton<SkillManager>.Instance.GetSkillProto(uint.Parse(args[3]));
                ActionCmd cast = new ActionCmd(ActionCmdId.AnimPlay);
                cast.clip = proto != null ? proto.m_action : null;
                m_controller.QueueAction(cast);

                string rets = args.Length > 4 ? args[4] : string.Empty;
                foreach (string ret in rets.Split(new string[] { TurnBasedMultiplayerController.BetweenSkillRetMark }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] pair = ret.Split(new string[] { TurnBasedMultiplayerController.inSkillRetMark }, StringSplitOptions.None);
                    Character hit = FindCharacter(uint.Parse(pair[0]));
                    if (hit == null || hit.actionCmdController == null)
                    {
                        continue;
                    }
                    int hp = int.Parse(pair[1]);
                    int change = hp - hit.props.GetBaseProp<int>(RolebaseAttribute.Hp);
                    hit.props.SetBaseProp(RolebaseAttribute.Hp, hp);
                    // The hp it lost or gained flies over it.
                    HUDPlayer.SetCombatMsg_AttackResult(this, hit, new List<uint> { HUD.HUDHelper.AttackResult_Hit }, new List<int> { change }, 0);
                    hit.actionCmdController.QueuePassiveAction(new ActionCmd(hp <= 0 ? ActionCmdId.Dead : ActionCmdId.BeAttacked));
                }
            }
        }

        private Character FindCharacter(uint code)
        {
            return m_scene != null ? m_scene.Find<Character>(code) : null;
        }

        // Turns to face the position (on the ground plane).
        public void LookAtPosition(Vector3 position, bool immediately)
        {
            Vector3 dir = position - transform.position;
            if (dir.x != 0f || dir.z != 0f)
            {
                ResetDirection((float)(Math.Atan2(dir.x, dir.z) * 180.0 / Math.PI));
            }
        }

        public virtual bool IsDead()
        {
            return m_fsm != null && m_fsm.currentStateId == EntityState.Dead;
        }

        public virtual string GetEquipResourcePath(EntitySkin.EquipInfoData e)
        {
            return null;
        }

        public virtual void OnEquipVisualChanged(EntitySkin.EquipInfoData e)
        {
        }

        public virtual void OnEquipVisualChangeJustDone()
        {
        }

        protected void ActiveSkin(bool active)
        {
            if (m_skin != null && m_skin.root != null)
            {
                m_skin.root.SetActive(active);
            }
        }

        // Faces the angle (degrees around the up axis, 0 along +z).
        protected void ResetDirection(float angle)
        {
            transform.rotation = Quaternion.Euler(0f, angle, 0f);
        }

        // The model the init info names, if any.
        protected virtual EntitySkin LoadSkin(EntityInitInfo baseInfo)
        {
            ResHolder resource = Scene.LoadModelAsyncEx(baseInfo, null, null, ModelLODLevel.Default, AssetLoadOption.AsyncLoadPrefabOnly);
            if (!resource)
            {
                return null;
            }
            EntitySkin skin = new EntitySkin();
            skin.Initialize((int)baseInfo.m_id, resource);
            return skin;
        }

        // Stands on the ground and runs idle, move and wait.
        protected virtual bool SetupFSM()
        {
            m_physicsState.AddState(new PhxState_OnGround(this));
            m_physicsState.SetDefaultStateId(PhysicsState.OnGround);
            m_physicsState.Init(null);

            m_fsm = new EntityFSM(this);
            m_fsm.AddState(new Idle());
            m_fsm.AddState(new Move());
            m_fsm.AddState(new Wait());
            m_fsm.SetDefaultStateId(EntityState._Begin);
            return m_fsm.Init(this);
        }

        // Commands are queued.
        protected virtual bool InitializeCustom(EntityInitInfo baseInfo)
        {
            m_controller = new QActionCmdController(this);
            m_controller.SetActionCmdTranslator(this);
            return true;
        }

        protected virtual void OnSelect()
        {
        }

        protected virtual void OnDeselect()
        {
        }
    }
}
