// Stand-in for the game server's pet, fashion and bag side of one player: what the player has once
// in the world, and the answers to the pet and fashion screens' requests, computed from them and
// paid at the costs of the shipped datasets.
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using MountAndPet;
using Network;
using Network.Messages;
using UniLua;
using UniLuax;

public class PetServer
{
    public const int MaxStar = 10;
    public const int MaxReborn = 3;
    public const byte TrainStep = 5;

    // Skills a reroll draws from, in turn.
    private static readonly ushort[] ms_skillPool = { 601, 602, 603, 604 };

    // The player's pets by id, and the time left on the fashions got (uint.MaxValue: forever).
    public readonly Dictionary<ushort, PetBaseInfo> pets = new Dictionary<ushort, PetBaseInfo>();
    public readonly Dictionary<uint, uint> fashions = new Dictionary<uint, uint>();

    // The shipped datasets, on a Lua state of the server's own: the client's belongs to its thread.
    private static LuaDatabase ms_data;
    private static readonly object ms_dataLock = new object();

    private readonly Dictionary<ushort, List<AddProp>> m_training = new Dictionary<ushort, List<AddProp>>();
    private ushort m_castPet;
    private List<PetSkillCastResult> m_cast;

    // Frost Wolf fights at star 3 with two skills open, Ember Fox is kept; a weapon fashion for an
    // hour and clothes forever.
    public PetServer()
    {
        pets[1001] = new PetBaseInfo
        {
            m_petID = 1001, m_petStar = 3, m_status = (byte)TState.Battle, m_petTime = 0,
            m_skillList = new List<PetSkillBaseInfo> { Skill(0, 601, 1), Skill(1, 602, 1), Skill(2, 603, 0) },
            m_petProps = new List<AddProp> { new AddProp { m_prop = 30 }, new AddProp { m_prop = 31 } },
        };
        pets[1002] = new PetBaseInfo
        {
            m_petID = 1002, m_petStar = 1, m_status = (byte)TState.Normal,
            m_skillList = new List<PetSkillBaseInfo> { Skill(0, 602, 1) },
            m_petProps = new List<AddProp> { new AddProp { m_prop = 30 } },
        };
        fashions[1] = 3600;
        fashions[2] = uint.MaxValue;
    }

    private static PetSkillBaseInfo Skill(byte index, ushort id, byte unlocked)
    {
        return new PetSkillBaseInfo { m_petSkillIndex = index, m_petSkillId = id, m_petSkillType = 1, m_petSkillLv = 1, m_petSkillIsUnlock = unlocked };
    }

    private static byte[] Frame(MessageType id, Action<BinaryWriter> body)
    {
        MemoryStream ms = new MemoryStream();
        body(new BinaryWriter(ms));
        return SocketClient.Pack(id, ms.ToArray());
    }

    // Sent once the player is in the world: the bag (10 soul stones, 300 skill books), the pets and
    // the fashions.
    public IEnumerable<byte[]> AfterLogin()
    {
        yield return Frame(MessageType.MSG_GS2U_InitItem, w =>
        {
            MessageSerializer.Write_Byte(w, (byte)Goods.ContainerType.Item_Location_Bag);
            MessageSerializer.WriteList_NormalItemInfo(w, new List<NormalItemInfo>
            {
                new NormalItemInfo { m_itemID = 10001, m_itemUID = 1, m_itemSum = 10 },
                new NormalItemInfo { m_itemID = 10002, m_itemUID = 2, m_itemSum = 300 },
            });
        });
        yield return Frame(MessageType.MSG_GS2U_PetInfoList, w => MessageSerializer.WriteList_PetBaseInfo(w, new List<PetBaseInfo>(pets.Values)));
        List<FashionInfo> got = new List<FashionInfo>();
        foreach (KeyValuePair<uint, uint> f in fashions)
        {
            got.Add(new FashionInfo { m_fashionID = f.Key, m_time = f.Value });
        }
        yield return Frame(MessageType.MSG_GS2U_FashionList, w => MessageSerializer.WriteList_FashionInfo(w, got));
    }

    // An array field of a row of a shipped dataset: a pet's by id, a global setting's by name.
    public static DataTable Data(string dataset, object key, string field)
    {
        lock (ms_dataLock)
        {
            if (ms_data == null)
            {
                FileUtils.GetAssetRoot();
                ms_data = new LuaDatabase(LuaAPI.NewState());
            }
            int top = ms_data.GetLuaTop();
            try
            {
                ms_data.Load(dataset);
                int index = key is string ? ms_data.PushDatasetValue(dataset, (string)key) : ms_data.PushDatasetValue(dataset, Convert.ToInt32(key));
                using (LuaDatabase.Query q = ms_data.CreateQuery(index))
                {
                    return Database.Dataset.LoadArray(field, q);
                }
            }
            finally
            {
                ms_data.SetLuaTop(top);
            }
        }
    }

    // Takes a cost with take (item id or currency, count; false when the player is short),
    // or answers the refusal.
    private static bool Pay(Func<uint, int, bool> take, int item, int count, pbc.ErrorCode shortOf, List<byte[]> answers)
    {
        if (take((uint)item, count))
        {
            return true;
        }
        answers.Add(Tips(shortOf));
        return false;
    }

    // The item and count of a cost table at a level, as the client reads them.
    private static bool PayAt(Func<uint, int, bool> take, DataTable costs, int level, pbc.ErrorCode shortOf, List<byte[]> answers)
    {
        int item = 0, count = 0;
        if (costs != null)
        {
            MAndPAttributePanel.GetStuffIDAndNumber(costs, level, ref count, ref item);
        }
        return Pay(take, item, count, shortOf, answers);
    }

    // A trained property's cap: its upProps cap times the pet's strong rate at its rebirth (levels
    // past the table keep the last rate), the full bar the client draws.
    private static float TrainingCap(PetBaseInfo pet, byte prop)
    {
        DataTable caps = Data("pet", pet.m_petID, "upProps");
        DataTable rates = Data("pet", pet.m_petID, "strongRate");
        for (int i = 0; i < caps.GetArrayCount(); i++)
        {
            if (caps.GetTable(i).GetInteger(0) == prop)
            {
                return caps.GetTable(i).Get<float>(1) * rates.Get<float>(Math.Min(pet.m_petRaw, rates.GetArrayCount() - 1));
            }
        }
        return 0f;
    }

    private static byte[] Tips(pbc.ErrorCode code)
    {
        return Frame(MessageType.MSG_GS2U_TipsError, w => MessageSerializer.Write_UInt32(w, (uint)code));
    }

    // The answers to one request of the pet and fashion screens (none to a request of a pet the
    // player has not got); null for any other request. take pays what an operation costs.
    public IEnumerable<byte[]> Answer(MessageType id, BinaryReader r, Func<uint, int, bool> take)
    {
        List<byte[]> answers = new List<byte[]>();
        switch (id)
        {
            case MessageType.MSG_U2GS_OperateFashion:
                uint fashionID = MessageSerializer.Read_UInt32(r);
                bool on = MessageSerializer.Read_Boolean(r);
                uint time;
                if (fashions.TryGetValue(fashionID, out time) && time > 0)
                {
                    answers.Add(Frame(MessageType.MSG_GS2U_FashionResult, w =>
                    {
                        MessageSerializer.Write_UInt32(w, fashionID);
                        MessageSerializer.Write_Byte(w, on ? Fashion.FashionManager.ResultPutOn : Fashion.FashionManager.ResultTakeOff);
                        MessageSerializer.Write_UInt32(w, 0);
                    }));
                }
                return answers;
            case MessageType.MSG_PetSwitch:
            case MessageType.MSG_U2GS_UpStartPet:
            case MessageType.MSG_U2GS_RawPet:
            case MessageType.MSG_U2GS_PetBattle:
            case MessageType.MSG_U2GS_PetAddAtta:
            case MessageType.MSG_U2GS_PetAttaSave:
            case MessageType.MSG_U2GS_PetSkillCast:
            case MessageType.MSG_PetSkillReplace:
            case MessageType.MSG_PetReName:
                PetBaseInfo pet;
                if (pets.TryGetValue(MessageSerializer.Read_UInt16(r), out pet))
                {
                    AnswerPet(id, r, pet, take, answers);
                }
                return answers;
            default:
                return null;
        }
    }

    private void AnswerPet(MessageType id, BinaryReader r, PetBaseInfo pet, Func<uint, int, bool> take, List<byte[]> answers)
    {
        ushort petID = pet.m_petID;
        switch (id)
        {
            // The battle pet goes back to the kept ones.
            case MessageType.MSG_PetSwitch:
                foreach (PetBaseInfo other in pets.Values)
                {
                    if (other.m_status == (byte)TState.Battle)
                    {
                        other.m_status = (byte)TState.Normal;
                        answers.Add(Status(other));
                    }
                }
                pet.m_status = (byte)TState.Battle;
                answers.Add(Status(pet));
                break;
            // The new star costs the pet's EnhCost at its star, and opens the first skill still shut.
            case MessageType.MSG_U2GS_UpStartPet:
                if (pet.m_petStar >= MaxStar)
                {
                    answers.Add(Tips(pbc.ErrorCode.PetUpStarMaxLevel));
                }
                else if (PayAt(take, Data("pet", petID, "EnhCost"), pet.m_petStar, pbc.ErrorCode.PetUpStarMaterialNotEnough, answers))
                {
                    pet.m_petStar++;
                    PetSkillBaseInfo opened = pet.m_skillList.Find(s => s.m_petSkillIsUnlock == 0);
                    if (opened != null)
                    {
                        opened.m_petSkillIsUnlock = 1;
                    }
                    answers.Add(Frame(MessageType.MSG_GS2U_UpStartPetResult, w =>
                    {
                        MessageSerializer.Write_UInt16(w, petID);
                        MessageSerializer.Write_Byte(w, pet.m_petStar);
                        MessageSerializer.Write_UInt16(w, opened != null ? opened.m_petSkillId : (ushort)0);
                    }));
                }
                break;
            // A rebirth costs the pet's avatar cost at its rebirth level.
            case MessageType.MSG_U2GS_RawPet:
                if (pet.m_petRaw >= MaxReborn)
                {
                    answers.Add(Tips(pbc.ErrorCode.PetRawMaxLevel));
                }
                else if (PayAt(take, Data("pet", petID, "avatar"), pet.m_petRaw, pbc.ErrorCode.PetRawMaterialNotEnough, answers))
                {
                    pet.m_petRaw++;
                    answers.Add(Frame(MessageType.MSG_GS2U_RawPetResult, w =>
                    {
                        MessageSerializer.Write_UInt16(w, petID);
                        MessageSerializer.Write_Byte(w, pet.m_petRaw);
                    }));
                }
                break;
            // 1 makes a kept pet an assist pet, 0 sends an assist pet back.
            case MessageType.MSG_U2GS_PetBattle:
                byte status = MessageSerializer.Read_Byte(r);
                if (pet.m_status != (byte)TState.Battle && status <= (byte)TState.Assist)
                {
                    pet.m_status = status;
                    answers.Add(Status(pet));
                }
                break;
            // Each step of training costs pet_stronger's money and adds TrainStep to every trained
            // property, until saved, up to the property's cap; with every property there, training
            // stops.
            case MessageType.MSG_U2GS_PetAddAtta:
                byte steps = MessageSerializer.Read_Byte(r);
                List<AddProp> training;
                if (!m_training.TryGetValue(petID, out training))
                {
                    training = pet.m_petProps.ConvertAll(p => new AddProp { m_prop = p.m_prop });
                }
                float[] adds = new float[training.Count];
                for (int i = 0; i < training.Count; i++)
                {
                    byte prop = training[i].m_prop;
                    float room = TrainingCap(pet, prop) - pet.m_petProps.Find(p => p.m_prop == prop).m_value - training[i].m_value;
                    adds[i] = Math.Max(0f, Math.Min(TrainStep * steps, room));
                }
                if (Array.TrueForAll(adds, a => a == 0f))
                {
                    answers.Add(Tips(pbc.ErrorCode.PetAttaNotAdd));
                    break;
                }
                DataTable perStep = Data("globalsetup", "pet_stronger", "setpara").GetTable(0);
                if (!Pay(take, perStep.GetInteger(0), perStep.GetInteger(1) * steps, pbc.ErrorCode.PetAttaCoinNotEnough, answers))
                {
                    break;
                }
                m_training[petID] = training;
                for (int i = 0; i < training.Count; i++)
                {
                    training[i].m_value += adds[i];
                }
                answers.Add(Frame(MessageType.MSG_GS2U_PetAddAttaRes, w =>
                {
                    MessageSerializer.Write_UInt16(w, petID);
                    MessageSerializer.WriteList_AddProp(w, training);
                }));
                break;
            case MessageType.MSG_U2GS_PetAttaSave:
                if (m_training.TryGetValue(petID, out training))
                {
                    m_training.Remove(petID);
                    foreach (AddProp p in pet.m_petProps)
                    {
                        p.m_value += training.Find(t => t.m_prop == p.m_prop).m_value;
                    }
                    answers.Add(Frame(MessageType.MSG_GS2U_PetAttaSaveRes, w =>
                    {
                        MessageSerializer.Write_UInt16(w, petID);
                        MessageSerializer.WriteList_AddProp(w, pet.m_petProps);
                    }));
                }
                break;
            // Each skill sent is offered the first pool skill the pet has not got, at level 2. The
            // reroll costs pet_skill's item: one with no open skill kept back, else its base cost
            // doubled per open skill kept back.
            case MessageType.MSG_U2GS_PetSkillCast:
                List<ushort> skills = MessageSerializer.ReadList_UInt16(r) ?? new List<ushort>();
                int locks = pet.m_skillList.FindAll(s => s.m_petSkillType == 1 && s.m_petSkillIsUnlock != 0 && !skills.Contains(s.m_petSkillId)).Count;
                DataTable book = Data("globalsetup", "pet_skill", "setpara");
                if (!Pay(take, book.GetInteger(0), locks != 0 ? (1 << locks) * book.GetInteger(1) : 1, pbc.ErrorCode.PetSkillCastMaterialNotEnough, answers))
                {
                    break;
                }
                List<PetSkillCastResult> cast = new List<PetSkillCastResult>();
                foreach (ushort old in skills)
                {
                    ushort offer = Array.Find(ms_skillPool, s => !pet.m_skillList.Exists(k => k.m_petSkillId == s) && !cast.Exists(c => c.m_newSkillID == s));
                    if (offer != 0)
                    {
                        cast.Add(new PetSkillCastResult { m_oldSkillID = old, m_newSkillID = offer, m_newSkillLevel = 2 });
                    }
                }
                m_castPet = petID;
                m_cast = cast;
                answers.Add(Frame(MessageType.MSG_GS2U_PetSkillCastResult, w =>
                {
                    MessageSerializer.Write_UInt16(w, petID);
                    MessageSerializer.WriteList_PetSkillCastResult(w, cast);
                }));
                break;
            case MessageType.MSG_PetSkillReplace:
                if (m_cast != null && m_castPet == petID)
                {
                    foreach (PetSkillCastResult c in m_cast)
                    {
                        PetSkillBaseInfo skill = pet.m_skillList.Find(s => s.m_petSkillId == c.m_oldSkillID);
                        skill.m_petSkillId = c.m_newSkillID;
                        skill.m_petSkillLv = (byte)c.m_newSkillLevel;
                    }
                    m_cast = null;
                    answers.Add(Frame(MessageType.MSG_PetSkillReplace, w => MessageSerializer.Write_UInt16(w, petID)));
                }
                break;
            case MessageType.MSG_PetReName:
                string name = MessageSerializer.Read_String(r).Trim();
                if (name.Length > 0 && name.Length <= GameServer.MaxNameLength)
                {
                    pet.m_petName = name;
                    answers.Add(Frame(MessageType.MSG_PetReName, w =>
                    {
                        MessageSerializer.Write_UInt16(w, petID);
                        MessageSerializer.Write_String(w, name);
                    }));
                }
                break;
        }
    }

    private static byte[] Status(PetBaseInfo pet)
    {
        return Frame(MessageType.MSG_GS2U_UpdatePetStatus, w =>
        {
            MessageSerializer.Write_UInt16(w, pet.m_petID);
            MessageSerializer.Write_Byte(w, pet.m_status);
        });
    }
}
