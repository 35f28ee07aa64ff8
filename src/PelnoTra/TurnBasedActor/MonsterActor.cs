/*
 * A Character that shows a monster in the turn-based battle. LoadSkin requests the model through
 * Scene.LoadModelAsyncEx and wraps the result in a MonsterSkin. InitializeCustom installs a
 * queue-based command controller, then SyncInfo copies scale and radius from the monster table,
 * places the actor on the terrain and sets its movement state. ResetMaterials rebuilds the main
 * renderers' materials from their textures, both at initialization and after each equipment visual
 * change.
 */
namespace PelnoTra.TurnBasedActor
{
    using System.Collections.Generic;

    using UnityEngine;

    using UniScene;
    using Database;
    using Common;

    /// <summary>
    /// Implementation of Actor with a Monster representation.
    /// </summary>
    public class MonsterActor : Character
    { 
        public MonsterActor()
        {
        }

        public override string GetEquipResourcePath(EntitySkin.EquipInfoData e)
        {
            // The equipment resource path is resolved from the equipment id alone, through
            // MonsterInitInfo.
            return PelnoTra.RoleLoader.MonsterInitInfo.GetResourcePath(e.id);
        }

        protected override EntitySkin LoadSkin(UniScene.EntityInitInfo baseInfo)
        {
            // Stays null when baseInfo is not a MonsterInitInfo or the load yields no usable
            // holder, so callers may get no skin.
            EntitySkin ret = null;
            RoleLoader.MonsterInitInfo scene = baseInfo as RoleLoader.MonsterInitInfo;
            if (scene != null)
            {
                ResHolder resource = Scene.LoadModelAsyncEx(scene,
                                                                null,
                                                                PelnoTra.Monster.PostLoadModelInit,
                                                                ModelLODLevel.Default,
                                                                AssetLoadOption.AsyncLoadPrefabOnly);
                // The skin is built only when the returned holder tests true.
                if (resource)
                {
                    ret = new MonsterSkin(this);
                    ret.Initialize((int)baseInfo.m_id, resource);

                    // The suit is assembled with the Player usage, as it is for players.
                    EquipTool.MakeSuit(ret.root, EquipTool.Usage.Player);
                }
            }
            return ret;
        }
        /// <summary>
        /// 改一次材质的单态处理
        /// </summary>
        public override void OnEquipVisualChangeJustDone()
        {
            ResetMaterials();
        }
        public override void OnEquipVisualChanged(EntitySkin.EquipInfoData e)
        {
        }
        private void ResetMaterials()
        {
            // Reads from m_skin, so a skin must already be loaded.
            List<Renderer> renderers = PelnoTra.RoleLoader.GetMainRenderers(m_skin.root);
            if (renderers != null)
            {
                for (int i = 0; i < renderers.Count; ++i)
                {
                    Renderer renderer = renderers[i];
                    if (renderer != null)
                    {
                        Material mat = renderer.material;
                        if (mat != null)
                        {
                            Texture tex = mat.mainTexture;
                            if (tex != null)
                            {
                                // The suffix comes from the current material and is combined with
                                // its main texture to build the replacement; renderers with no
                                // material or texture keep theirs.
                                string suffix = PelnoTra.RoleLoader.GetSuffixByOriginMaterial(mat);
                                //player 的 shader 特殊化，动态光
                                renderer.material = PelnoTra.RoleLoader.LoadMaterial_Normal(tex, suffix);
                            }
                        }
                    }
                }
            }
        }
        
        protected override bool InitializeCustom(UniScene.EntityInitInfo baseInfo)
        {
            RoleLoader.MonsterInitInfo scene = baseInfo as RoleLoader.MonsterInitInfo;
            // Base initialization runs first; the command controller and its translator are
            // installed after it.
            base.InitializeCustom(baseInfo);

            // note: 先注册一个空的命令处理器
            m_controller = new QActionCmdController(this);
            // The actor serves as its own command translator.
            m_controller.SetActionCmdTranslator(this);

            m_vfxLODLevel = VFXLODLevel.Default;

            // SyncInfo reads fields of scene, so baseInfo must be a MonsterInitInfo here.
            SyncInfo(scene);

            ResetMaterials();
            return true;
        }
        /// <summary>
        /// Flag 0 switches to Run and flag 1 to Walk; any other flag changes no physics state, but
        /// the Movespeed property is still set, e.g. flag 2 with speed 3 only stores 3.
        /// </summary>
        public void SyncMoveSpeedStatus(byte flag, float speed)
        {
            if (flag == 0)
            {
                pfsm.TryTransTo(PhysicsState.Run, speed);
            }
            else if(flag == 1)
            {
                pfsm.TryTransTo(PhysicsState.Walk, speed);
            }
            props.SetBattleProp(AllBattleProp.Movespeed, speed);
        }
        public void SyncInfo(RoleLoader.MonsterInitInfo initInfo)
        {
            ActiveSkin(true);

            uint monsterId = initInfo.m_id;
            // When the table has no row, bodyScale and the logic radius keep their current values.
            Database.Monster monsterLine = Database.Monster.Get((int)monsterId);
            if (monsterLine != null)
            {
                this.bodyScale = (float)monsterLine.ModelScal;
                this.m_logicBodyRadius = monsterLine.Radius;
            }

            // The height comes from the terrain at x and z, so the monster stands on the ground.
            Vector3 pos = BaseScene.GetTerrainPosition(initInfo.m_x, initInfo.m_z);
            transform.position = pos;
            SyncMoveSpeedStatus(initInfo.m_moveStatus, initInfo.m_speed);
        }
        /// <summary>
        /// Physics has only the OnGround state, which is also its default; the entity FSM gets six
        /// states and starts at _Begin.
        /// </summary>
        protected override bool SetupFSM()
        {
            // note: 只执行Build，去掉反馈执行的部分
            m_controller = null;

            // 物理
            m_physicsState.AddState(new PhxState_OnGround(this));
            m_physicsState.SetDefaultStateId(PhysicsState.OnGround);

            m_physicsState.Init(null);
            ResetDirection(0.0f);

            m_fsm = new EntityFSM(this);
            m_fsm.AddState(new Idle());
            m_fsm.AddState(new SimpleDead());
            m_fsm.AddState(new Wait());
            m_fsm.AddState(new SimpleMove());
            m_fsm.AddState(new AnimPlayWithEffect());
            m_fsm.AddState(new SimpleBeAttacked());
            m_fsm.SetDefaultStateId(EntityState._Begin);
            m_fsm.Init(this);

            return true;
        }

        /// <summary>
        /// Selection and deselection do nothing for monsters.
        /// </summary>
        protected override void OnSelect()
        {
        }

        protected override void OnDeselect()
        {
        }
    }
}
