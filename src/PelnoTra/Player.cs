/*
 * Holds a player's attributes in its property component. SyncBaseInfo writes the server's role
 * info into base and battle props, and the GetProp_ accessors read them back. LoadSkin wraps the
 * loaded model in a RoleSkin on the Player layer. SetupFSM builds a physics FSM held on the ground
 * and an action FSM that starts idle. InitializeCustom runs the base setup and then applies the
 * server info from a PlayerInitInfo.
 */
using System.Collections.Generic;
using UniScene;
using Network.Messages;

namespace PelnoTra
{
    // A player in the scene, made from the game server's RoleBaseInfo.
    public class Player : Character
    {
        public bool mounted;
        // the mount's clips while mounted
        public AnimationPlayer mountAnim;
        public BuffCache buffCache = new BuffCache();

        public bool IsLocalPlayer()
        {
            return IsLocal();
        }

        public string GetProp_Name()
        {
            return props.GetBaseProp<string>(RolebaseAttribute.Name);
        }

        public ulong GetProp_RoleID()
        {
            return props.GetBaseProp<ulong>(RolebaseAttribute.RoleID);
        }

        public Career GetProp_Career()
        {
            // Career is stored as an int by SyncBaseInfo, so it is read as int and then cast;
            // while unset it reads as 0 before the cast.
            return (Career)props.GetBaseProp<int>(RolebaseAttribute.Career);
        }

        public int GetProp_Level()
        {
            return props.GetBaseProp<int>(RolebaseAttribute.Level);
        }

        // The system pet this player has out in the scene, if any.
        public Pet FindSystemPet()
        {
            if (m_scene == null)
            {
                return null;
            }
            // FindAll walks only this scene's own entities, so pets held only in battleScene are
            // not found here.
            List<Pet> pets = m_scene.FindAll<Pet>();
            for (int i = 0; i < pets.Count; ++i)
            {
                // The player's own entity code is compared with each pet's ownerCode, and the
                // first system pet that matches is returned.
                if (pets[i].ownerCode == code && pets[i].petType == PetType.SystemPet)
                {
                    return pets[i];
                }
            }
            return null;
        }

        // The rate of the mount's clips while mounted, else 1.
        public float GetCurrentMoveAnimSpeedScale()
        {
            return mounted && mountAnim != null ? mountAnim.baseSpeed : 1f;
        }

        // Takes the attributes the game server sends for the player.
        public void SyncBaseInfo(RoleBaseInfo info)
        {
            props.SetBaseProp(RolebaseAttribute.Name, info.m_name);
            props.SetBaseProp(RolebaseAttribute.RoleID, info.m_roleID);
            props.SetBaseProp(RolebaseAttribute.Level, (int)info.m_level);
            props.SetBaseProp(RolebaseAttribute.Career, (int)info.m_career);
            props.SetBaseProp(RolebaseAttribute.Camp, (int)info.m_camp);
            // Current hp is kept as a base attribute, while max hp goes into the battle props as a
            // float.
            props.SetBaseProp(RolebaseAttribute.Hp, (int)info.m_cur_hp);
            props.SetBaseProp(RolebaseAttribute.PKMode, (int)info.m_pkMode);
            props.SetBattleProp(AllBattleProp.Maxhp, info.m_max_hp);
            SetMoneys(info.m_moneys);
            // Each refine entry writes to GearScore1 shifted by its m_type; for example, type 2
            // writes GearScore1 + 2 with that entry's level.
            if (info.m_refine_levels != null)
            {
                for (int i = 0; i < info.m_refine_levels.Count; ++i)
                {
                    props.SetBaseProp(RolebaseAttribute.GearScore1 + info.m_refine_levels[i].m_type, (int)info.m_refine_levels[i].m_level);
                }
            }
        }

        // The player's totals of the currencies listed (the base info's, or a money change's).
        public void SetMoneys(List<MoneyInit> moneys)
        {
            if (moneys != null)
            {
                // The money type is the coin type of WealthType; each currency has its attribute.
                foreach (MoneyInit money in moneys)
                {
                    RolebaseAttribute attr;
                    // The WealthType name of the money type is looked up as a RolebaseAttribute
                    // name, and a currency with no attribute of that name is skipped.
                    if (System.Enum.TryParse(((WealthType)money.m_moneyType).ToString(), out attr))
                    {
                        props.SetBaseProp(attr, (int)money.m_value);
                    }
                }
            }
        }

        protected override EntitySkin LoadSkin(EntityInitInfo baseInfo)
        {
            // LoadModelAsyncEx loads the prefab at once from Resources, using the path the init
            // info gives.
            ResHolder resource = Scene.LoadModelAsyncEx(baseInfo, null, null, ModelLODLevel.Default, AssetLoadOption.AsyncLoadPrefabOnly);
            if (!resource)
            {
                return null;
            }
            RoleSkin skin = new RoleSkin(this);
            skin.Initialize((int)baseInfo.m_id, resource);
            // Sets the layer of the skin's root to 0, the value of Usage.Player.
            EquipTool.MakeSuit(skin.root, EquipTool.Usage.Player);
            return skin;
        }

        // Idle, the player's move and its stop, wait and dead.
        protected override bool SetupFSM()
        {
            // The physics FSM gets its one ground state before the default id that names it is set
            // and Init runs.
            m_physicsState.AddState(new PhxState_OnGround(this));
            m_physicsState.SetDefaultStateId(PhysicsState.OnGround);
            m_physicsState.Init(null);

            // The action FSM starts in Idle (_Begin), and whatever Init returns becomes the result
            // of SetupFSM.
            m_fsm = new EntityFSM(this);
            m_fsm.AddState(new Idle());
            m_fsm.AddState(new PlayerFSM.Move());
            m_fsm.AddState(new PlayerFSM.MoveStop());
            m_fsm.AddState(new Wait());
            m_fsm.AddState(new SimpleDead());
            m_fsm.SetDefaultStateId(EntityState._Begin);
            return m_fsm.Init(this);
        }

        protected override bool InitializeCustom(EntityInitInfo baseInfo)
        {
            // The base setup runs first; with any init info other than a PlayerInitInfo, no server
            // attributes are applied and true is still returned.
            base.InitializeCustom(baseInfo);
            RoleLoader.PlayerInitInfo info = baseInfo as RoleLoader.PlayerInitInfo;
            if (info != null)
            {
                SyncBaseInfo(info.m_baseInfo);
            }
            return true;
        }
    }
}
