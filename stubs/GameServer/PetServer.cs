// Stand-in for the game server's pet, fashion and bag side of one player: what the player has once
// in the world, and the answers to the pet and fashion screens' requests, computed from them.
using System;
using System.Collections.Generic;
using System.IO;
using Network;
using Network.Messages;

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

    private readonly Dictionary<ushort, List<AddProp>> m_training = new Dictionary<ushort, List<AddProp>>();
    private ushort m_castPet;
    private List<PetSkillCastResult> m_cast;

    // Frost Wolf fights at star 3 with two skills open, Ember Fox is kept; a weapon fashion for an
    // hour and clothes forever.
    public PetServer()
    {
        pets[1001] = new PetBaseInfo
        {
            m_petID = 1001, m_petStar = 3, m_status = 2, m_petTime = 0,
            m_skillList = new List<PetSkillBaseInfo> { Skill(0, 601, 1), Skill(1, 602, 1), Skill(2, 603, 0) },
            m_petProps = new List<AddProp> { new AddProp { m_prop = 30 }, new AddProp { m_prop = 31 } },
        };
        pets[1002] = new PetBaseInfo
        {
            m_petID = 1002, m_petStar = 1, m_status = 0,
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
            MessageSerializer.Write_Byte(w, 1);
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

    // The answers to one request of the pet and fashion screens (none to a request of a pet the
    // player has not got); null for any other request.
    public IEnumerable<byte[]> Answer(MessageType id, BinaryReader r)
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
                    AnswerPet(id, r, pet, answers);
                }
                return answers;
            default:
                return null;
        }
    }

    private void AnswerPet(MessageType id, BinaryReader r, PetBaseInfo pet, List<byte[]> answers)
    {
        ushort petID = pet.m_petID;
        switch (id)
        {
            // The battle pet goes back to the kept ones.
            case MessageType.MSG_PetSwitch:
                foreach (PetBaseInfo other in pets.Values)
                {
                    if (other.m_status == 2)
                    {
                        other.m_status = 0;
                        answers.Add(Status(other));
                    }
                }
                pet.m_status = 2;
                answers.Add(Status(pet));
                break;
            // The new star opens the first skill still shut.
            case MessageType.MSG_U2GS_UpStartPet:
                if (pet.m_petStar < MaxStar)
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
            case MessageType.MSG_U2GS_RawPet:
                if (pet.m_petRaw < MaxReborn)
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
                if (pet.m_status != 2 && status <= 1)
                {
                    pet.m_status = status;
                    answers.Add(Status(pet));
                }
                break;
            // Each step of training adds TrainStep to every trained property, until saved.
            case MessageType.MSG_U2GS_PetAddAtta:
                byte steps = MessageSerializer.Read_Byte(r);
                List<AddProp> training;
                if (!m_training.TryGetValue(petID, out training))
                {
                    training = pet.m_petProps.ConvertAll(p => new AddProp { m_prop = p.m_prop });
                    m_training[petID] = training;
                }
                training.ForEach(p => p.m_value += TrainStep * steps);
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
            // Each skill sent is offered the first pool skill the pet has not got, at level 2.
            case MessageType.MSG_U2GS_PetSkillCast:
                List<ushort> skills = MessageSerializer.ReadList_UInt16(r);
                List<PetSkillCastResult> cast = new List<PetSkillCastResult>();
                foreach (ushort old in skills ?? new List<ushort>())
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
