/*
 * Keeps static state for the player: a behaviour-tree blackboard, buff and skill caches, pet data
 * with a nine-slot pet formation, the player model and property component, and map and world-level
 * values. Clear tears this state down, destroys the pet and player objects, and then raises
 * GameData's cleared signal. The formation list stores pet codes by slot, with 0 marking an empty
 * slot. After a Clear, InitPetPosList must run again before any slot can be set. GetDamage and
 * GetSurvival derive rating numbers from the battle properties in props and return 0 while props
 * is null.
 */
using PelnoTra.PlayerBT;
using UnityEngine;
using Network.Messages;
using System.Collections.Generic;
using Random = System.Random;
using static Game.Sig;

namespace PelnoTra
{
    public static class LPersistentData
    {
        private static Blackboard _backboard = new Blackboard();
        
        /// <summary>
        /// Builds a fresh Blackboard on first read after Clear has set the field to null, so no
        /// entity state from the previous model carries over.
        /// </summary>
        public static Blackboard backboard
        {
            get
            {
                if (_backboard == null)
                    _backboard = new PelnoTra.PlayerBT.Blackboard();
                return _backboard;
            }
        }
        
        public static BuffCache buffCache = null;
        public static VisualEquip equips;
        public static SkillCache skillCache = null;
        public static int awakenProgress = 0;

        public const int PetMaxCount = 9;
        /// <summary>
        /// Slots 0 to 2 form the first row, and index 3 starts the next row.
        /// </summary>
        public const int PetNextLineIndex = 3;              // 下一排索引
        /// <summary>
        /// 宠物站位(仅仅存储参战宠物)，存储了宠物CODE
        /// </summary>
        public static List<uint> petPosIndexList = new List<uint>(PetMaxCount);
        public static void ClearPetPosList()
        {
            ResetPetPosList();
        }

        /// <summary>
        /// Appends PetMaxCount zero entries. The list must be empty first, as it is after Clear,
        /// for it to hold exactly nine slots.
        /// </summary>
        public static void InitPetPosList()
        {
            for (int i = 0; i < PetMaxCount; ++i)
                petPosIndexList.Add(0u);
        }

        private static void ResetPetPosList()
        {
        }

        /// <summary>
        /// Returns the lowest index still holding 0, or -1 when every slot is taken or the list is
        /// empty.
        /// </summary>
        public static int SparePosIndex()
        {
            for (int index = 0; index < petPosIndexList.Count; index++)
            {
                if (petPosIndexList[index] == 0u)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// Fills only a slot that is in range and currently empty. It does not check whether
        /// petCode already sits in another slot, and it returns false for an occupied or
        /// out-of-range index.
        /// </summary>
        public static bool SetPosIndex(uint petCode, int index)
        {
            if (index >= 0 && index < petPosIndexList.Count && petPosIndexList[index] == 0)
            {
                petPosIndexList[index] = petCode;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the first slot holding petCode, or -1. Passing 0 finds the first empty slot,
        /// just like SparePosIndex.
        /// </summary>
        public static int TryGetPosIndex(uint petCode)
        {
            for (int index = 0; index < petPosIndexList.Count; index++)
            {
                if (petPosIndexList[index] == petCode)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// Out-of-range indexes are ignored. Emptying a slot writes 0 rather than removing the
        /// entry, so the indexes of the other slots stay fixed.
        /// </summary>
        public static void RemovePosIndex(int index)
        {
            if (index < petPosIndexList.Count && index >= 0)
            {
                petPosIndexList[index] = 0u;
            }
        }

        public static PetsData petsData = new PetsData();

        /// <summary>
        /// Order matters. The pet skins and their transforms, along with the player model, are
        /// destroyed before the cleared signal fires, so listeners only ever see the reset state.
        /// </summary>
        public static void Clear()
        {
            if(buffCache != null)
            {
                buffCache.Clear();
                buffCache = null;
            }

            equips = default(VisualEquip);
            skillCache = null;
            awakenProgress = 0;
            playerCode = 0u;
            skillStatus = null;
            props = null;
            // _Backboard这里需要特殊清理 完全清除，黑板中有类似setEntity的方法，需要在下一个模型创建之前清理
            _backboard = null;

            // Empties the slots entirely rather than zeroing them, so InitPetPosList is needed
            // before slots can be used again.
            if (petPosIndexList != null)
                petPosIndexList.Clear();
            if(petsData != null)
            {
                for(int i = 0; i < petsData.Count; ++i)
                {
                    petsData[i].skin.Destroy();
                    GameObject.Destroy(petsData[i].trans);
                }
                petsData.Clear();
            }
            if(playerModel != null)
            {
                playerModel.Destroy();
                playerModel = null;
            }

            GameData.emit_LPersistentData_Cleared.Invoke();
        }

        //角色出生地图(进副本传送门前地图，非游戏开始前的出生点地图） preMapId
        public static int preMapId = 0;

        public static void ClearPreMap()
        {
            preMapId = 0;
        }

        public static int worldLevel = 0;

        public static ulong lpRoleId = 0;
        public static RoleSkin playerModel = null;
        public static uint playerCode = 0;
        public static SkillComponent skillStatus = null;
        public static RolePropertyComponent props = null;
        /// <summary>
        /// With a defence equal to this constant, the damage that gets past resist is halved.
        /// </summary>
        private const float physicalDefArg = 1280f;      // 物理防御常量
        private const float HolyDefArg = 1280f;          // 神圣防御常量
        private const float shadowDefArg = 1280f;        // 暗黑防御常量
        private const float elementDefArg = 1280f;       // 元素防御常量

        /// <summary>
        /// 计算生存能力 伤害能力
        /// </summary>
        /// <param name="damage"></param>
        /// <param name="survival"></param>
        public static void GetDamageSurvival(out float damage, out float survival)
        {
            damage = GetDamage();
            survival = GetSurvival();
        }

        /// <summary>
        /// Effective health is max HP divided by each share of damage that gets through; dodge,
        /// parry and block count at half weight. Example: maxHp 1000, avgResist 0.5, dodge 0.2,
        /// parry 0, block 0 gives 1000 / 0.5 / 0.9 ≈ 2222.
        /// </summary>
        public static float GetSurvival()
        {
            if (props == null)
                return 0;
            float dodge = props.GetBattleProp(AllBattleProp.Dodge);
            float parry = props.GetBattleProp(AllBattleProp.Parry);
            float block = props.GetBattleProp(AllBattleProp.Block);
            float blockfactor = props.GetBattleProp(AllBattleProp.Blockfactor);
            float maxHp = props.GetBattleProp(AllBattleProp.Maxhp);
            float avgResist = GetAvgResist();
            return (maxHp / (1 - avgResist) / (1 - dodge * 0.5f) / (1 - parry * 0.5f) / (1 - block * blockfactor * 0.5f));
        }

        /// <summary>
        /// Sums the four damage types and multiplies the total by (1 + x) for each rate property.
        /// Example: total damage 100, attack speed 0.2, critical 0.5 with factor 1, and the other
        /// rates 0 gives 100 × 1.2 × 1.5 = 180.
        /// </summary>
        public static float GetDamage()
        {
            if (props == null)
                return 0;
            float holyDamage = props.GetBattleProp(AllBattleProp.Holydamage);
            float PhysicalDamage = props.GetBattleProp(AllBattleProp.Physicaldamage);
            float shadowDamage = props.GetBattleProp(AllBattleProp.Shadowdamage);
            float elementDamage = props.GetBattleProp(AllBattleProp.Elementdamage);
            float avgDamage = holyDamage + PhysicalDamage + shadowDamage + elementDamage;
            float attackSpeed = props.GetBattleProp(AllBattleProp.Attackspeed);
            float cri = props.GetBattleProp(AllBattleProp.Critical);
            float criFactor = props.GetBattleProp(AllBattleProp.Criticalfactor);
            float hurtMaster = props.GetBattleProp(AllBattleProp.HurtMaster);
            float Coolspeed = props.GetBattleProp(AllBattleProp.Coolspeed);
            float EnergySave = props.GetBattleProp(AllBattleProp.EnergySave);
            return avgDamage * (1 + attackSpeed) * (1 + cri * criFactor) * (1 + Coolspeed) * (1 + EnergySave) * (1 + hurtMaster);
        }

        /// <summary>
        /// Needs props to be non-null; its only caller, GetSurvival, checks this first.
        /// </summary>
        private static float GetAvgResist()
        {
            float physicalResist = props.GetBattleProp(AllBattleProp.Physicalresist);
            float holyResist = props.GetBattleProp(AllBattleProp.Holyresist);
            float shadowResist = props.GetBattleProp(AllBattleProp.Shadowresist);
            float elementResist = props.GetBattleProp(AllBattleProp.Elementresist);
            float physicalDef = props.GetBattleProp(AllBattleProp.Physicaldefence);
            float holyDef = props.GetBattleProp(AllBattleProp.Magicdefence);
            float shadowDef = props.GetBattleProp(AllBattleProp.Magicdefence);
            // The holy, shadow and element defences all read the same Magicdefence value.
            float elementDef = props.GetBattleProp(AllBattleProp.Magicdefence);
            //客户端合并计算抗四防瞬抗
            physicalResist = 1 - (1 - physicalResist) / (1 + physicalDef / physicalDefArg);
            holyResist = 1 - (1 - holyResist) / (1 + holyDef / HolyDefArg);
            shadowResist = 1 - (1 - shadowResist) / (1 + shadowDef / shadowDefArg);
            elementResist = 1 - (1 - elementResist) / (1 + elementDef / elementDefArg);
            return (physicalResist + holyResist + shadowResist + elementResist) / 4f;
        }

        public static GS2U_TalentInitAck m_talentValue = null;
    }
}
