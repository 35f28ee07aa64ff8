/*
 * Places and drives a pet entity in a turn-based battle. Initialization casts the init info to a
 * pet's and builds a command controller that translates commands through the pet itself. It then
 * snaps the pet to the terrain and sets its speed. The skin comes from an async model load and is
 * made into a player-usage suit. The FSM gets one ground physics state and six action states, and
 * selecting or deselecting the pet does nothing.
 */
namespace PelnoTra.TurnBasedActor
{
    using UniScene;

    /// <summary>
    /// Implementation of Actor with a Pet representation: a pet on the field of a turn-based
    /// battle, the twin of MonsterActor.
    /// </summary>
    public class PetActor : Character
    {
        // rate of its clips against its speed (the pet table's AnimSpeedScale)
        public float moveSpeedScale = 1f;

        public PetActor()
        {
        }

        public override string GetEquipResourcePath(EntitySkin.EquipInfoData e)
        {
            // The path is looked up from the equip's id alone; nothing else in the equip data is
            // used.
            return PelnoTra.RoleLoader.PetInitInfo.GetResourcePath(e.id);
        }

        protected override EntitySkin LoadSkin(UniScene.EntityInitInfo baseInfo)
        {
            EntitySkin ret = null;
            RoleLoader.PetInitInfo pet = baseInfo as RoleLoader.PetInitInfo;
            // Init info of any other type gives no skin, so null is returned.
            if (pet != null)
            {
                ResHolder resource = Scene.LoadModelAsyncEx(pet,
                                                            null,
                                                            null,
                                                            ModelLODLevel.Default,
                                                            AssetLoadOption.AsyncLoadPrefabOnly);
                // A failed load also leaves ret null, and no suit is made.
                if (resource)
                {
                    ret = new EntitySkin();
                    ret.Initialize((int)baseInfo.m_id, resource);

                    EquipTool.MakeSuit(ret.root, EquipTool.Usage.Player);
                }
            }
            return ret;
        }

        protected override bool InitializeCustom(UniScene.EntityInitInfo baseInfo)
        {
            RoleLoader.PetInitInfo pet = baseInfo as RoleLoader.PetInitInfo;
            base.InitializeCustom(baseInfo);

            m_controller = new QActionCmdController(this);
            m_controller.SetActionCmdTranslator(this);

            m_vfxLODLevel = VFXLODLevel.Default;

            SyncInfo(pet);
            return true;
        }

        /// <summary>
        /// Activates the skin, places the pet at the terrain height under (m_x, m_z), and writes
        /// m_speed as its Movespeed battle property.
        /// </summary>
        public void SyncInfo(RoleLoader.PetInitInfo initInfo)
        {
            ActiveSkin(true);

            transform.position = BaseScene.GetTerrainPosition(initInfo.m_x, initInfo.m_z);
            props.SetBattleProp(AllBattleProp.Movespeed, initInfo.m_speed);
        }

        protected override bool SetupFSM()
        {
            m_controller = null;

            // Only the ground state is added, so the physics FSM has one state, which is also its
            // default before Init.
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
            // Each added state brings its own id; the machine starts from _Begin, and Init is
            // handed the pet itself.
            m_fsm.SetDefaultStateId(EntityState._Begin);
            m_fsm.Init(this);

            return true;
        }

        protected override void OnSelect()
        {
        }

        protected override void OnDeselect()
        {
        }
    }
}
