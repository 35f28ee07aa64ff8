/*
 * Builds a node for every pet in the pet table, sorts the nodes and numbers them by position. It
 * then updates nodes as game server messages arrive and emits a MountAndPet signal after each
 * change; messages about IDs not in the table change no node. Base props come from star, quality
 * and rebirth, and rates come from rebirth. Assist values are base props scaled by the convert
 * rate. Each node caches its base props in AttributeList, and every handler that changes star or
 * rebirth clears that cache so the next calculation rebuilds it.
 */
using System.Collections.Generic;
using Common;
using Locale;
using Network;
using Network.Messages;

namespace MountAndPet
{
    /// <summary>
    /// The player's pets: every pet of the pet table, in rarity groups (limited ones last), with the
    /// game server's state laid over the ones the player has. Each change the server sends is
    /// stored and then told through Game.Sig.MountAndPet.
    /// </summary>
    public class MAndPManager : Singleton<MAndPManager>
    {
        /// <summary>
        /// Holds one node per pet table row in BuildList's sorted order. Each node's Index equals
        /// its position in this list.
        /// </summary>
        public List<MAPNode> MAPetList = new List<MAPNode>();
        // The last skill reroll, until it is taken by a replace.
        public GS2U_PetSkillCastResult PetSkillCastResult;
        public int MaxStarLevel;
        public int MaxStarCount;
        public int MaxRebornLevel;
        // Group header per quality; the last one heads the limited pets.
        public string[] MAPTypeName;
        // Skill frame sprite per quality.
        public string[] QualityName = { "SkillFrame_0", "SkillFrame_1", "SkillFrame_2", "SkillFrame_3", "SkillFrame_4" };

        private NetMessageReg m_msgReg;

        /// <summary>
        /// The first pet whose status is Battle, or null when there is none.
        /// </summary>
        public MAPNode CurBattleInfo
        {
            get { return MAPetList.Find(n => n.Status == TState.Battle); }
        }

        /// <summary>
        /// Limits and header texts are read before BuildList, and the handlers are bound only after
        /// the list is built, so every handler works on the full node list.
        /// </summary>
        public override void Initialize()
        {
            // pet_limit: max star level, stars drawn, max rebirth level
            Common.DataTable limit = Database.GlobalSetup.Get("pet_limit").setpara;
            MaxStarLevel = limit.GetInteger(0);
            MaxStarCount = limit.GetInteger(1);
            MaxRebornLevel = limit.GetInteger(2);
            MAPTypeName = new string[]
            {
                TextManager.GetText_S(TextDef.common_MAndPManager_PetRank1),
                TextManager.GetText_S(TextDef.common_MAndPManager_PetRank2),
                TextManager.GetText_S(TextDef.common_MAndPManager_PetRank3),
                TextManager.GetText_S(TextDef.common_MAndPManager_PetRank4),
                TextManager.GetText_S(TextDef.common_MAndPManager_PetRank5),
                TextManager.GetText_S(TextDef.common_MAndPManager_PetRank6),
            };
            BuildList();

            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_PetInfoList>(OnPetInfoList),
                NetMessageReg.Bind<GS2U_PetBaseInfo>(OnPetBaseInfo),
                NetMessageReg.Bind<GS2U_UpdatePetStatus>(OnUpdatePetStatus),
                NetMessageReg.Bind<GS2U_UpStartPetResult>(OnUpStartPetResult),
                NetMessageReg.Bind<GS2U_RawPetResult>(OnRawPetResult),
                NetMessageReg.Bind<PetReName>(OnPetReName),
                NetMessageReg.Bind<GS2U_PetAddAttaRes>(OnPetAddAttaRes),
                NetMessageReg.Bind<GS2U_PetAttaSaveRes>(OnPetAttaSaveRes),
                NetMessageReg.Bind<GS2U_PetSkillCastResult>(OnPetSkillCastResult),
                NetMessageReg.Bind<PetSkillReplace>(OnPetSkillReplace));
        }

        /// <summary>
        /// m_msgReg is disposed without a null check, so Initialize must have run first. Clearing
        /// the list drops every node together with its server state; the next Initialize builds
        /// fresh nodes from the table.
        /// </summary>
        public override void Uninitialize()
        {
            m_msgReg.Dispose();
            m_msgReg = null;
            MAPetList.Clear();
            PetSkillCastResult = null;
        }

        public MAPNode GetInfoByID(ushort id)
        {
            return MAPetList.Find(n => n.ID == id);
        }

        /// <summary>
        /// The base props of pet id at star and rebirth: per property (base + per star * star),
        /// times the quality's rate (globalsetup pet_quality) and 1 + rebirth rate * reborn
        /// (pet_reborn). The keys keep the table's order at every star.
        /// </summary>
        public void CalcBaseProps(List<PropsDefine> list, ushort id, byte quality, byte star, byte reborn)
        {
            // The list is cleared first and stays empty for an unknown id or a pet without props,
            // so callers can pass a reused list.
            list.Clear();
            Database.Pet pet = Database.Pet.Get(id);
            if (pet == null || pet.props == null)
            {
                return;
            }
            // Example: base 10 and per star 2 at star 3 give 16. A quality rate of 1.5 with a
            // rebirth rate of 0.1 at reborn 2 gives a multiplier of 1.5 * 1.2 = 1.8, so the prop
            // is 28.8.
            float rate = Database.GlobalSetup.Get("pet_quality").setpara.Get<float>(quality);
            rate *= 1f + reborn * Database.GlobalSetup.Get("pet_reborn").setpara.Get<float>(0);
            for (int i = 0; i < pet.props.GetArrayCount(); i++)
            {
                Common.DataTable prop = pet.props.GetTable(i);
                float value = prop.Get<float>(1) + prop.Get<float>(2) * star;
                list.Add(new PropsDefine(prop.GetInteger(0), value * rate));
            }
        }

        /// <summary>
        /// The pet's power: the battle pet's base and trained props and what every assist pet
        /// hands on, summed.
        /// </summary>
        public ulong GetCurBattleValue()
        {
            MAPNode battle = CurBattleInfo;
            float sum = 0f;
            if (battle != null)
            {
                // AttributeList serves as a cache: it is recalculated only when a handler has
                // cleared it or when it is still empty.
                if (battle.AttributeList.Count == 0)
                {
                    CalcBaseProps(battle.AttributeList, battle.ID, battle.Quality, battle.Star, battle.reBorn);
                }
                battle.AttributeList.ForEach(p => sum += p.value);
                battle.UpPropsList.ForEach(p => sum += p.Value);
            }
            List<PropsDefine> assist = new List<PropsDefine>();
            GetAllAssistPros(assist);
            assist.ForEach(p => sum += p.value);
            // The float sum is truncated when cast, so 123.9 becomes 123.
            return (ulong)sum;
        }

        /// <summary>
        /// What pet id would hand on as an assist pet: its base props times its convert rate,
        /// summed.
        /// </summary>
        public int GetAssist(ushort id)
        {
            MAPNode pet = GetInfoByID(id);
            float sum = 0f;
            if (pet != null)
            {
                // AssistProps checks neither status nor ownership, so this gives the value for any
                // table pet, truncated to an int.
                foreach (PropsDefine p in AssistProps(pet))
                {
                    sum += p.value;
                }
            }
            return (int)sum;
        }

        /// <summary>
        /// Every assist pet's handed-on props, one entry per key.
        /// </summary>
        public void GetAllAssistPros(List<PropsDefine> list)
        {
            list.Clear();
            foreach (MAPNode pet in MAPetList)
            {
                // Only pets whose status is Assist count; the battle pet and idle pets are
                // skipped.
                if (pet.Status != TState.Assist)
                {
                    continue;
                }
                foreach (PropsDefine p in AssistProps(pet))
                {
                    // Props with the same key are merged by adding their values, so two assist
                    // pets that each give 5 to key 1 yield one entry of 10. The first entry for a
                    // key is the object from AssistProps itself. That list is built fresh for each
                    // pet, so adding into it changes no node's cached props.
                    PropsDefine sum = list.Find(s => s.key == p.key);
                    if (sum == null)
                    {
                        list.Add(p);
                    }
                    else
                    {
                        sum.value += p.value;
                    }
                }
            }
        }

        // The server answers with the status of both pets.
        public void SwitchPet(ushort id)
        {
            PetSwitch msg = new PetSwitch();
            msg.m_petId = id;
            Networker.Instance.SendMessage(msg);
        }

        private List<PropsDefine> AssistProps(MAPNode pet)
        {
            // A new list is built on every call, so scaling by ConvertRate never touches the
            // node's cached AttributeList.
            List<PropsDefine> props = new List<PropsDefine>();
            CalcBaseProps(props, pet.ID, pet.Quality, pet.Star, pet.reBorn);
            props.ForEach(p => p.value *= pet.ConvertRate);
            return props;
        }

        // Every pet of the table, not owned yet: higher quality first, limited ones at the end.
        private void BuildList()
        {
            MAPetList.Clear();
            // Every table row becomes a node before the player owns it. IsLight, Star, Status and
            // the rest keep their defaults until Apply sets them.
            foreach (int id in Database.Pet.GetKeys())
            {
                Database.Pet row = Database.Pet.Get(id);
                MAPNode node = new MAPNode();
                node.ID = (ushort)id;
                node.Name = row.name;
                node.Quality = (byte)row.quality;
                node.Icon = row.icon;
                node.IsSpecial = row.special;
                node.UIModelScale = row.modelScale;
                // Each training row gives a prop key and its cap. Value starts at 0 until saved
                // props arrive through SetSaved.
                for (int i = 0; row.upProps != null && i < row.upProps.GetArrayCount(); i++)
                {
                    MAPNode.UpProp up = new MAPNode.UpProp();
                    up.Key = row.upProps.GetTable(i).GetInteger(0);
                    up.MaxValue = row.upProps.GetTable(i).Get<float>(1);
                    node.UpPropsList.Add(up);
                }
                // reBorn is still 0 here, so both rates come from the first entry of each rate
                // table.
                SetRates(node, row);
                MAPetList.Add(node);
            }
            // Non-limited pets come before limited ones, then higher quality first, then lower ID
            // first. A quality-4 pet precedes a quality-2 one, and a limited quality-5 pet still
            // follows both.
            MAPetList.Sort((a, b) =>
            {
                if (a.IsSpecial != b.IsSpecial)
                {
                    return a.IsSpecial ? 1 : -1;
                }
                if (a.Quality != b.Quality)
                {
                    return b.Quality - a.Quality;
                }
                return a.ID - b.ID;
            });
            // Index is set only after sorting, so it matches each node's final position in the
            // list.
            for (int i = 0; i < MAPetList.Count; i++)
            {
                MAPetList[i].Index = i;
            }
        }

        // Convert and strong rates grow with rebirth; levels past the table keep the last rate.
        private static void SetRates(MAPNode node, Database.Pet row)
        {
            node.ConvertRate = RateAt(row.convertRate, node.reBorn);
            node.StrongRate = RateAt(row.strongRate, node.reBorn);
        }

        private static float RateAt(Common.DataTable rates, int level)
        {
            if (rates == null || rates.GetArrayCount() == 0)
            {
                return 0f;
            }
            // The level is clamped to the last entry, so with three rates, reborn 5 reads index 2.
            // A missing or empty table gives 0.
            return rates.Get<float>(System.Math.Min(level, rates.GetArrayCount() - 1));
        }

        private MAPNode Apply(PetBaseInfo info)
        {
            // An ID missing from the table yields null, and the caller then skips both the node
            // and its signal.
            MAPNode node = GetInfoByID(info.m_petID);
            if (node == null)
            {
                return null;
            }
            node.IsLight = true;
            node.Star = info.m_petStar;
            node.Status = (TState)info.m_status;
            node.SkillList = info.m_skillList;
            // An empty server name keeps the current name, which starts out as the table's name.
            if (!string.IsNullOrEmpty(info.m_petName))
            {
                node.Name = info.m_petName;
            }
            // Rebirth is set before SetRates so the rates use the new level. AttributeList is
            // cleared so base props are recalculated with the new star and rebirth.
            node.reBorn = info.m_petRaw;
            node.Time = info.m_petTime;
            SetSaved(node, info.m_petProps);
            SetRates(node, Database.Pet.Get(node.ID));
            node.AttributeList.Clear();
            return node;
        }

        private static void SetSaved(MAPNode node, List<AddProp> props)
        {
            for (int i = 0; props != null && i < props.Count; i++)
            {
                // Only keys the table lists as trainable are updated. Server keys without a
                // matching UpProp are ignored, and keys the server omits keep their old value.
                MAPNode.UpProp up = node.UpPropsList.Find(u => u.Key == props[i].m_prop);
                if (up != null)
                {
                    up.Value = props[i].m_value;
                }
            }
        }

        private void OnPetInfoList(GS2U_PetInfoList msg)
        {
            // Each pet in the list is applied and signaled separately, in the server's order; a
            // null list changes nothing.
            for (int i = 0; msg.m_petInfoList != null && i < msg.m_petInfoList.Count; i++)
            {
                MAPNode node = Apply(msg.m_petInfoList[i]);
                if (node != null)
                {
                    Game.Sig.MountAndPet.emit_OnUpdateOne(node);
                }
            }
        }

        private void OnPetBaseInfo(GS2U_PetBaseInfo msg)
        {
            MAPNode node = Apply(msg.m_info);
            if (node != null)
            {
                Game.Sig.MountAndPet.emit_OnUpdateOne(node);
            }
        }

        private void OnUpdatePetStatus(GS2U_UpdatePetStatus msg)
        {
            MAPNode node = GetInfoByID(msg.m_petID);
            if (node != null)
            {
                node.Status = (TState)msg.m_status;
                Game.Sig.MountAndPet.emit_OnUpdateOne(node);
            }
        }

        // The new star may unlock a skill; the popup compares the star before with this one.
        private void OnUpStartPetResult(GS2U_UpStartPetResult msg)
        {
            MAPNode node = GetInfoByID(msg.m_petID);
            if (node == null)
            {
                return;
            }
            node.Star = msg.m_curStar;
            node.AttributeList.Clear();
            for (int i = 0; node.SkillList != null && i < node.SkillList.Count; i++)
            {
                // Every skill carrying the reported ID is marked unlocked before the update signal
                // fires and the popup reads the node.
                if (node.SkillList[i].m_petSkillId == msg.m_petSkillID)
                {
                    node.SkillList[i].m_petSkillIsUnlock = 1;
                }
            }
            Game.Sig.MountAndPet.emit_OnUpdateOne(node);
            MAndPUpStarPanel.Open(node, msg.m_petSkillID);
        }

        private void OnRawPetResult(GS2U_RawPetResult msg)
        {
            MAPNode node = GetInfoByID(msg.m_petID);
            if (node == null)
            {
                return;
            }
            node.reBorn = msg.m_curRaw;
            // Rates depend on rebirth, so they are refreshed before the cache is cleared and
            // before both the general update and the reborn signal are emitted.
            SetRates(node, Database.Pet.Get(node.ID));
            node.AttributeList.Clear();
            Game.Sig.MountAndPet.emit_OnUpdateOne(node);
            Game.Sig.MountAndPet.emit_PetReborn(node);
        }

        private void OnPetReName(PetReName msg)
        {
            MAPNode node = GetInfoByID(msg.m_petID);
            if (node != null)
            {
                node.Name = msg.m_name;
                Game.Sig.MountAndPet.emit_OnUpdateOne(node);
            }
        }

        // Training deltas wait for a save.
        private void OnPetAddAttaRes(GS2U_PetAddAttaRes msg)
        {
            MAPNode node = GetInfoByID(msg.m_petID);
            if (node != null)
            {
                // The server's delta list replaces any earlier unsaved one. The saved Values in
                // UpPropsList stay unchanged until a save result arrives.
                node.UpTempList = msg.m_propList;
                Game.Sig.MountAndPet.emit_NoticeUpProps(node);
            }
        }

        // The saved values replace the old ones and the deltas are gone.
        private void OnPetAttaSaveRes(GS2U_PetAttaSaveRes msg)
        {
            MAPNode node = GetInfoByID(msg.m_petID);
            if (node != null)
            {
                SetSaved(node, msg.m_propList);
                node.UpTempList = null;
                Game.Sig.MountAndPet.emit_NoticeSaveUpProps(node);
            }
        }

        private void OnPetSkillCastResult(GS2U_PetSkillCastResult msg)
        {
            // Only the latest reroll is kept, so a new one overwrites an earlier result that was
            // never used for a replace.
            PetSkillCastResult = msg;
            Game.Sig.MountAndPet.emit_RecvPetSkillCast(msg);
        }

        // The rerolled skills take the places of the old ones.
        private void OnPetSkillReplace(PetSkillReplace msg)
        {
            MAPNode node = GetInfoByID(msg.m_petID);
            // Skills change only when the stored reroll is for this same pet. Each rerolled entry
            // gives the skill carrying its old ID the new ID and level, and entries whose old ID
            // the pet lacks are skipped.
            if (node != null && PetSkillCastResult != null && PetSkillCastResult.m_petID == msg.m_petID)
            {
                foreach (PetSkillCastResult cast in PetSkillCastResult.m_skillList)
                {
                    PetSkillBaseInfo skill = node.SkillList.Find(s => s.m_petSkillId == cast.m_oldSkillID);
                    if (skill != null)
                    {
                        skill.m_petSkillId = cast.m_newSkillID;
                        skill.m_petSkillLv = (byte)cast.m_newSkillLevel;
                    }
                }
            }
            // The stored reroll is dropped in every case, and the replace signal is emitted even
            // when no node changed.
            PetSkillCastResult = null;
            Game.Sig.MountAndPet.emit_RecvPetSkillReplace(msg);
            if (node != null)
            {
                Game.Sig.MountAndPet.emit_OnUpdateOne(node);
            }
        }
    }
}
