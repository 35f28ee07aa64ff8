/*
 * Defines the pet, mount, catalog, power and battle messages exchanged with the game server as
 * plain classes with public fields. Each message type's wire layout is fixed by the order of its
 * MessageSerializer calls. Types prefixed U2GS only override Serialize and are written to a
 * BinaryWriter. Types prefixed GS2U only override Deserialize and are built through their static
 * Create from a BinaryReader. PetSkillReplace and PetReName override both. The SerializeAble
 * helper types (PetSkillCastResult, CatalogNode, PveItem, PveSweep, PvPCityInfo,
 * PvpBattleReportInfo) carry no type ID and appear inside other messages through the
 * MessageSerializer list readers and writers.
 */
using System;
using System.Collections.Generic;

namespace Network.Messages
{
    /// <summary>
    /// Outgoing message whose whole payload is one pet id; it can only be written, since it has no
    /// Deserialize or Create.
    /// </summary>
    public class U2GS_UpStartPet : BaseMessage
    {
        public U2GS_UpStartPet() { }

        public ushort m_petID;

        /// <summary>
        /// Holds the same value that GetId returns, so code can name this message's type without an
        /// instance; if either one changes, the other must change with it.
        /// </summary>
        public const MessageType ID = MessageType.MSG_U2GS_UpStartPet;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_UpStartPet;
        }

        /// <summary>
        /// Returns the number of bytes written, found by reading the stream position before and
        /// after the writes, so it depends on the writer's BaseStream supporting Position.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // Marks where this message's payload begins; the returned size is measured from here.
            long pos_m_petID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_petID);
            // For example, if the stream stood at 10 before the write and at 12 after it, the
            // method returns 2; the long difference is cast to int.
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message with the same wire layout as U2GS_UpStartPet, a single pet id; only the
    /// type ID sets the two apart.
    /// </summary>
    public class U2GS_RawPet : BaseMessage
    {
        public U2GS_RawPet() { }

        public ushort m_petID;

        public const MessageType ID = MessageType.MSG_U2GS_RawPet;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RawPet;
        }

        /// <summary>
        /// The returned size is the position change across the single write.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_petID);
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Incoming reply read in the order pet id, then a byte star value, then a skill id; the sender
    /// must write them in that same order.
    /// </summary>
    public class GS2U_UpStartPetResult : BaseMessage
    {
        public GS2U_UpStartPetResult() { }

        public ushort m_petID;
        public byte m_curStar;
        public ushort m_petSkillID;

        public const MessageType ID = MessageType.MSG_GS2U_UpStartPetResult;

        /// <summary>
        /// Factory that builds an empty message, fills it from the reader at the reader's current
        /// position and returns it typed as BaseMessage, so a caller can get a populated message
        /// without naming the concrete class.
        /// </summary>
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UpStartPetResult msg = new GS2U_UpStartPetResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpStartPetResult;
        }

        /// <summary>
        /// Reads the fields in the declared wire order and returns how many bytes were consumed,
        /// measured by the reader's stream position.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petID = reader.BaseStream.Position;

            // Swapping any two of these reads would shift every later field and misread the
            // payload, so the order is part of the protocol.
            m_petID = MessageSerializer.Read_UInt16(reader);
            m_curStar = MessageSerializer.Read_Byte(reader);
            m_petSkillID = MessageSerializer.Read_UInt16(reader);
            // The consumed count lets a caller check that the whole payload was read or move on to
            // the next message.
            return (int)(reader.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Incoming reply carrying a pet id and one byte value, read in that order.
    /// </summary>
    public class GS2U_RawPetResult : BaseMessage
    {
        public GS2U_RawPetResult() { }

        public ushort m_petID;
        public byte m_curRaw;

        public const MessageType ID = MessageType.MSG_GS2U_RawPetResult;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_RawPetResult msg = new GS2U_RawPetResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RawPetResult;
        }

        /// <summary>
        /// Reads exactly two fields; the return value is the position change across both reads.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petID = reader.BaseStream.Position;

            m_petID = MessageSerializer.Read_UInt16(reader);
            m_curRaw = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message carrying a pet id followed by a list of skill ids.
    /// </summary>
    public class U2GS_PetSkillCast : BaseMessage
    {
        public U2GS_PetSkillCast() { }

        public ushort m_petID;
        /// <summary>
        /// Has no initializer, so it is null until the caller assigns a list before Serialize runs.
        /// </summary>
        public List<ushort> m_skillIDs;

        public const MessageType ID = MessageType.MSG_U2GS_PetSkillCast;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PetSkillCast;
        }

        /// <summary>
        /// Writes the pet id first, then the list through WriteList_UInt16, which decides how the
        /// element count is encoded.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_petID);
            // The list is written after the pet id, so the reader must take the id before the
            // list.
            MessageSerializer.WriteList_UInt16(writer,m_skillIDs);
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// List element with three ushort skill fields; it has no type ID of its own and is read inside
    /// GS2U_PetSkillCastResult through ReadList_PetSkillCastResult.
    /// </summary>
    public class PetSkillCastResult : SerializeAble
    {
        public PetSkillCastResult() { }

        public ushort m_oldSkillID;
        public ushort m_newSkillID;
        public ushort m_newSkillLevel;

        /// <summary>
        /// Writes old skill id, new skill id, then new level; Deserialize reads the same three in
        /// the same order, so the two methods must change together.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_oldSkillID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_oldSkillID);
            MessageSerializer.Write_UInt16(writer,m_newSkillID);
            MessageSerializer.Write_UInt16(writer,m_newSkillLevel);
            return (int)(writer.BaseStream.Position - pos_m_oldSkillID);
        }

        /// <summary>
        /// Mirror of Serialize; returns the bytes consumed for one element, measured from the
        /// reader's position.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_oldSkillID = reader.BaseStream.Position;

            m_oldSkillID = MessageSerializer.Read_UInt16(reader);
            m_newSkillID = MessageSerializer.Read_UInt16(reader);
            m_newSkillLevel = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - pos_m_oldSkillID);
        }
    }

    /// <summary>
    /// Incoming reply carrying a pet id and a list of PetSkillCastResult entries.
    /// </summary>
    public class GS2U_PetSkillCastResult : BaseMessage
    {
        public GS2U_PetSkillCastResult() { }

        public ushort m_petID;
        public List<PetSkillCastResult> m_skillList;

        public const MessageType ID = MessageType.MSG_GS2U_PetSkillCastResult;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetSkillCastResult msg = new GS2U_PetSkillCastResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetSkillCastResult;
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petID = reader.BaseStream.Position;

            m_petID = MessageSerializer.Read_UInt16(reader);
            // ReadList_PetSkillCastResult builds the list, which replaces any list already held in
            // the field.
            m_skillList =  MessageSerializer.ReadList_PetSkillCastResult(reader);
            return (int)(reader.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Message that both serializes and deserializes a single pet id, so it has both the Create
    /// factory and the Serialize override.
    /// </summary>
    public class PetSkillReplace : BaseMessage
    {
        public PetSkillReplace() { }

        public ushort m_petID;

        public const MessageType ID = MessageType.MSG_PetSkillReplace;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            PetSkillReplace msg = new PetSkillReplace();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_PetSkillReplace;
        }

        /// <summary>
        /// Writes only the pet id; the size returned is the position change across that one write.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_petID);
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }

        /// <summary>
        /// Reads back the single field that Serialize writes, so a round trip restores m_petID.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petID = reader.BaseStream.Position;

            m_petID = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message with no payload; only its type ID carries meaning.
    /// </summary>
    public class U2GS_OnMountPet : BaseMessage
    {
        public U2GS_OnMountPet() { }

        public const MessageType ID = MessageType.MSG_U2GS_OnMountPet;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_OnMountPet;
        }

        /// <summary>
        /// Writes nothing, so the two position readings match and the method returns 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            // The start position is still recorded so the method returns a size in the same way as
            // every other Serialize here.
            long pos_m_petID = writer.BaseStream.Position;

            
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message with an empty body, written like U2GS_OnMountPet.
    /// </summary>
    public class U2GS_OffMountPet : BaseMessage
    {
        public U2GS_OffMountPet() { }

        public const MessageType ID = MessageType.MSG_U2GS_OffMountPet;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_OffMountPet;
        }

        /// <summary>
        /// Returns 0 because nothing is written between the two position readings.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message with an empty body; only the type ID distinguishes it.
    /// </summary>
    public class U2GS_ShowMountPet : BaseMessage
    {
        public U2GS_ShowMountPet() { }

        public const MessageType ID = MessageType.MSG_U2GS_ShowMountPet;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ShowMountPet;
        }

        /// <summary>
        /// No fields are written, so the returned size is always 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message with an empty body, the counterpart of U2GS_ShowMountPet in type ID only.
    /// </summary>
    public class U2GS_HideMountPet : BaseMessage
    {
        public U2GS_HideMountPet() { }

        public const MessageType ID = MessageType.MSG_U2GS_HideMountPet;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_HideMountPet;
        }

        /// <summary>
        /// Returns 0, as no bytes are written.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Incoming reply holding two uint codes followed by a ushort pet id.
    /// </summary>
    public class GS2U_OnMountPetAck : BaseMessage
    {
        public GS2U_OnMountPetAck() { }

        public uint m_ownerCode;
        public uint m_petCode;
        public ushort m_petId;

        public const MessageType ID = MessageType.MSG_GS2U_OnMountPetAck;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_OnMountPetAck msg = new GS2U_OnMountPetAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_OnMountPetAck;
        }

        /// <summary>
        /// Reads owner code, pet code, then pet id; the two uint fields are read back to back, so
        /// swapping them would go unnoticed by the size check and silently mix up the values.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_ownerCode = reader.BaseStream.Position;

            m_ownerCode = MessageSerializer.Read_UInt32(reader);
            m_petCode = MessageSerializer.Read_UInt32(reader);
            m_petId = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - pos_m_ownerCode);
        }
    }

    /// <summary>
    /// Incoming reply holding a uint code and two float coordinates.
    /// </summary>
    public class GS2U_OffMountPetAck : BaseMessage
    {
        public GS2U_OffMountPetAck() { }

        public uint m_code;
        public float m_x;
        public float m_y;

        public const MessageType ID = MessageType.MSG_GS2U_OffMountPetAck;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_OffMountPetAck msg = new GS2U_OffMountPetAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_OffMountPetAck;
        }

        /// <summary>
        /// Reads the code, then m_x, then m_y; the two floats have the same type, so their order
        /// must match the sender exactly.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_code = reader.BaseStream.Position;

            m_code = MessageSerializer.Read_UInt32(reader);
            m_x = MessageSerializer.Read_Single(reader);
            m_y = MessageSerializer.Read_Single(reader);
            return (int)(reader.BaseStream.Position - pos_m_code);
        }
    }

    /// <summary>
    /// Incoming message holding a single uint code.
    /// </summary>
    public class GS2U_PetSleep : BaseMessage
    {
        public GS2U_PetSleep() { }

        public uint m_code;

        public const MessageType ID = MessageType.MSG_GS2U_PetSleep;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetSleep msg = new GS2U_PetSleep();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetSleep;
        }

        /// <summary>
        /// Reads the one field and returns the bytes consumed.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_code = reader.BaseStream.Position;

            m_code = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - pos_m_code);
        }
    }

	/// <summary>
	/// Outgoing message carrying two byte fields, m_equipID then m_type.
	/// </summary>
	public class U2GS_PetStr : BaseMessage
    {
        public U2GS_PetStr() { }

        public byte m_equipID;
        public byte m_type;

        public const MessageType ID = MessageType.MSG_U2GS_PetStr;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PetStr;
        }

        /// <summary>
        /// Writes the two bytes in declared order; the returned size is the position change across
        /// both writes.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_equipID = writer.BaseStream.Position;

            MessageSerializer.Write_Byte(writer,m_equipID);
            MessageSerializer.Write_Byte(writer,m_type);
            return (int)(writer.BaseStream.Position - pos_m_equipID);
        }
    }

    /// <summary>
    /// Incoming reply whose whole payload is one PetEquipInfo structure.
    /// </summary>
    public class GS2U_PetStrAck : BaseMessage
    {
        public GS2U_PetStrAck() { }

        public PetEquipInfo m_petEquipInfo;

        public const MessageType ID = MessageType.MSG_GS2U_PetStrAck;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetStrAck msg = new GS2U_PetStrAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetStrAck;
        }

        /// <summary>
        /// The size is measured around the single Read_PetEquipInfo call, so it covers whatever
        /// that reader consumes.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petEquipInfo = reader.BaseStream.Position;

            // Decoding the structure is handed to MessageSerializer.Read_PetEquipInfo.
            m_petEquipInfo = MessageSerializer.Read_PetEquipInfo(reader);
            return (int)(reader.BaseStream.Position - pos_m_petEquipInfo);
        }
    }

    /// <summary>
    /// Message that both writes and reads a pet id and a name string.
    /// </summary>
    public class PetReName : BaseMessage
    {
        public PetReName() { }

        public ushort m_petID;
        /// <summary>
        /// Starts as String.Empty rather than null, so a message that is built and serialized
        /// without a name still has a string to write.
        /// </summary>
        public string m_name = String.Empty;

        public const MessageType ID = MessageType.MSG_PetReName;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            PetReName msg = new PetReName();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_PetReName;
        }

        /// <summary>
        /// Writes the pet id, then the name; Deserialize reads them in the same order.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_petID);
            MessageSerializer.Write_String(writer,m_name);
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }

        /// <summary>
        /// Reads the id, then the name, replacing the default empty string with the received value.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petID = reader.BaseStream.Position;

            m_petID = MessageSerializer.Read_UInt16(reader);
            m_name = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message carrying a pet id and a byte status.
    /// </summary>
    public class U2GS_PetBattle : BaseMessage
    {
        public U2GS_PetBattle() { }

        public ushort m_petID;
        public byte m_status;

        public const MessageType ID = MessageType.MSG_U2GS_PetBattle;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PetBattle;
        }

        /// <summary>
        /// Writes the pet id, then the status byte.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_petID);
            MessageSerializer.Write_Byte(writer,m_status);
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Incoming message with the same two fields and order as U2GS_PetBattle, pet id then status.
    /// </summary>
    public class GS2U_UpdatePetStatus : BaseMessage
    {
        public GS2U_UpdatePetStatus() { }

        public ushort m_petID;
        public byte m_status;

        public const MessageType ID = MessageType.MSG_GS2U_UpdatePetStatus;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UpdatePetStatus msg = new GS2U_UpdatePetStatus();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpdatePetStatus;
        }

        /// <summary>
        /// Reads pet id, then status, and returns the bytes consumed.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petID = reader.BaseStream.Position;

            m_petID = MessageSerializer.Read_UInt16(reader);
            m_status = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Incoming message holding a uint code and a name string.
    /// </summary>
    public class GS2U_PetReName : BaseMessage
    {
        public GS2U_PetReName() { }

        public uint m_code;
        /// <summary>
        /// Defaults to String.Empty until Deserialize overwrites it.
        /// </summary>
        public string m_name = String.Empty;

        public const MessageType ID = MessageType.MSG_GS2U_PetReName;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetReName msg = new GS2U_PetReName();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetReName;
        }

        /// <summary>
        /// Reads the code before the name, matching the field order the sender must use.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_code = reader.BaseStream.Position;

            m_code = MessageSerializer.Read_UInt32(reader);
            m_name = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - pos_m_code);
        }
    }

    /// <summary>
    /// Outgoing message carrying one uint code.
    /// </summary>
    public class U2GS_PetDisapear : BaseMessage
    {
        public U2GS_PetDisapear() { }

        public uint m_code;

        public const MessageType ID = MessageType.MSG_U2GS_PetDisapear;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PetDisapear;
        }

        /// <summary>
        /// Writes the code and returns the size of that single write.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_code = writer.BaseStream.Position;

            MessageSerializer.Write_UInt32(writer,m_code);
            return (int)(writer.BaseStream.Position - pos_m_code);
        }
    }

    /// <summary>
    /// Outgoing message carrying a pet id and a byte count, written in that order.
    /// </summary>
    public class U2GS_PetAddAtta : BaseMessage
    {
        public U2GS_PetAddAtta() { }

        public ushort m_petID;
        public byte m_num;

        public const MessageType ID = MessageType.MSG_U2GS_PetAddAtta;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PetAddAtta;
        }

        /// <summary>
        /// Writes the id first, then the byte.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_petID);
            MessageSerializer.Write_Byte(writer,m_num);
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Incoming reply with a pet id followed by a list of AddProp entries decoded by
    /// ReadList_AddProp.
    /// </summary>
    public class GS2U_PetAddAttaRes : BaseMessage
    {
        public GS2U_PetAddAttaRes() { }

        public ushort m_petID;
        public List<AddProp> m_propList;

        public const MessageType ID = MessageType.MSG_GS2U_PetAddAttaRes;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetAddAttaRes msg = new GS2U_PetAddAttaRes();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetAddAttaRes;
        }

        /// <summary>
        /// Reads the id, then the list; the list reader decides how many entries to take.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petID = reader.BaseStream.Position;

            m_petID = MessageSerializer.Read_UInt16(reader);
            m_propList =  MessageSerializer.ReadList_AddProp(reader);
            return (int)(reader.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message carrying only a pet id.
    /// </summary>
    public class U2GS_PetAttaSave : BaseMessage
    {
        public U2GS_PetAttaSave() { }

        public ushort m_petID;

        public const MessageType ID = MessageType.MSG_U2GS_PetAttaSave;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PetAttaSave;
        }

        /// <summary>
        /// Writes the single id and returns its size.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_petID);
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Incoming reply with the same layout as GS2U_PetAddAttaRes, pet id then AddProp list, under a
    /// different type ID.
    /// </summary>
    public class GS2U_PetAttaSaveRes : BaseMessage
    {
        public GS2U_PetAttaSaveRes() { }

        public ushort m_petID;
        public List<AddProp> m_propList;

        public const MessageType ID = MessageType.MSG_GS2U_PetAttaSaveRes;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetAttaSaveRes msg = new GS2U_PetAttaSaveRes();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetAttaSaveRes;
        }

        /// <summary>
        /// Reads the id, then the list through ReadList_AddProp.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petID = reader.BaseStream.Position;

            m_petID = MessageSerializer.Read_UInt16(reader);
            m_propList =  MessageSerializer.ReadList_AddProp(reader);
            return (int)(reader.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// List element pairing a ushort id with a byte star level; it is read inside
    /// GS2U_UpdateCatalogList through ReadList_CatalogNode.
    /// </summary>
    public class CatalogNode : SerializeAble
    {
        public CatalogNode() { }

        public ushort m_id;
        public byte m_starLevel;

        /// <summary>
        /// Writes id then star level; Deserialize must keep this same order.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_id = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_id);
            MessageSerializer.Write_Byte(writer,m_starLevel);
            return (int)(writer.BaseStream.Position - pos_m_id);
        }

        /// <summary>
        /// Mirror of Serialize, returning the bytes consumed for one node.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_id = reader.BaseStream.Position;

            m_id = MessageSerializer.Read_UInt16(reader);
            m_starLevel = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pos_m_id);
        }
    }

    /// <summary>
    /// Incoming message whose whole payload is a list of CatalogNode entries.
    /// </summary>
    public class GS2U_UpdateCatalogList : BaseMessage
    {
        public GS2U_UpdateCatalogList() { }

        public List<CatalogNode> m_catalogList;

        public const MessageType ID = MessageType.MSG_GS2U_UpdateCatalogList;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UpdateCatalogList msg = new GS2U_UpdateCatalogList();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpdateCatalogList;
        }

        /// <summary>
        /// The returned size covers the entire list, since the list is the only field.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_catalogList = reader.BaseStream.Position;

            m_catalogList =  MessageSerializer.ReadList_CatalogNode(reader);
            return (int)(reader.BaseStream.Position - pos_m_catalogList);
        }
    }

    /// <summary>
    /// Outgoing message with no payload.
    /// </summary>
    public class U2GS_RequstReward : BaseMessage
    {
        public U2GS_RequstReward() { }

        public const MessageType ID = MessageType.MSG_U2GS_RequstReward;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequstReward;
        }

        /// <summary>
        /// Writes nothing, so it returns 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Incoming message holding one byte level value.
    /// </summary>
    public class GS2U_AckRewardLevel : BaseMessage
    {
        public GS2U_AckRewardLevel() { }

        public byte m_rewardLevel;

        public const MessageType ID = MessageType.MSG_GS2U_AckRewardLevel;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_AckRewardLevel msg = new GS2U_AckRewardLevel();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AckRewardLevel;
        }

        /// <summary>
        /// Reads the single byte and returns the bytes consumed.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_rewardLevel = reader.BaseStream.Position;

            m_rewardLevel = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - pos_m_rewardLevel);
        }
    }

    /// <summary>
    /// Outgoing message whose payload is an ordered list of pet ids.
    /// </summary>
    public class U2GS_StandSort : BaseMessage
    {
        public U2GS_StandSort() { }

        /// <summary>
        /// Null until assigned; the caller must set it before Serialize.
        /// </summary>
        public List<ushort> m_petList;

        public const MessageType ID = MessageType.MSG_U2GS_StandSort;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_StandSort;
        }

        /// <summary>
        /// The list is the only field, so the returned size is the size WriteList_UInt16 produces.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petList = writer.BaseStream.Position;

            MessageSerializer.WriteList_UInt16(writer,m_petList);
            return (int)(writer.BaseStream.Position - pos_m_petList);
        }
    }

    /// <summary>
    /// Incoming reply carrying a ushort list in the same form U2GS_StandSort sends.
    /// </summary>
    public class GS2U_AckStandSort : BaseMessage
    {
        public GS2U_AckStandSort() { }

        public List<ushort> m_petList;

        public const MessageType ID = MessageType.MSG_GS2U_AckStandSort;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_AckStandSort msg = new GS2U_AckStandSort();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AckStandSort;
        }

        /// <summary>
        /// Reads the list with ReadList_UInt16, the reading counterpart of the writer the outgoing
        /// message uses.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_petList = reader.BaseStream.Position;

            m_petList =  MessageSerializer.ReadList_UInt16(reader);
            return (int)(reader.BaseStream.Position - pos_m_petList);
        }
    }

    /// <summary>
    /// Incoming message holding one signed int.
    /// </summary>
    public class GS2U_UpdatePower : BaseMessage
    {
        public GS2U_UpdatePower() { }

        public int m_power;

        public const MessageType ID = MessageType.MSG_GS2U_UpdatePower;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_UpdatePower msg = new GS2U_UpdatePower();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpdatePower;
        }

        /// <summary>
        /// Reads the single int and returns the bytes consumed.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_power = reader.BaseStream.Position;

            m_power = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - pos_m_power);
        }
    }

    /// <summary>
    /// Incoming message with an int followed by two signed bytes.
    /// </summary>
    public class GS2U_BuyPowerInfo : BaseMessage
    {
        public GS2U_BuyPowerInfo() { }

        public int m_money;
        /// <summary>
        /// Both counts are sbyte, so each can hold values from -128 to 127.
        /// </summary>
        public sbyte m_allCount;
        public sbyte m_curCount;

        public const MessageType ID = MessageType.MSG_GS2U_BuyPowerInfo;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_BuyPowerInfo msg = new GS2U_BuyPowerInfo();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BuyPowerInfo;
        }

        /// <summary>
        /// Reads m_money, then m_allCount, then m_curCount; the two sbytes share a type, so their
        /// order must match the sender.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_money = reader.BaseStream.Position;

            m_money = MessageSerializer.Read_Int32(reader);
            m_allCount = MessageSerializer.Read_SByte(reader);
            m_curCount = MessageSerializer.Read_SByte(reader);
            return (int)(reader.BaseStream.Position - pos_m_money);
        }
    }

    /// <summary>
    /// Outgoing message with an empty body.
    /// </summary>
    public class U2GS_BuyPower : BaseMessage
    {
        public U2GS_BuyPower() { }

        public const MessageType ID = MessageType.MSG_U2GS_BuyPower;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_BuyPower;
        }

        /// <summary>
        /// Nothing is written, so the size is 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_petID = writer.BaseStream.Position;

            
            return (int)(writer.BaseStream.Position - pos_m_petID);
        }
    }

    /// <summary>
    /// Outgoing message carrying one signed int id.
    /// </summary>
    public class U2GS_RequestBattle : BaseMessage
    {
        public U2GS_RequestBattle() { }

        public int m_id;

        public const MessageType ID = MessageType.MSG_U2GS_RequestBattle;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestBattle;
        }

        /// <summary>
        /// Writes the id with Write_Int32 and returns the size of that write.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_id = writer.BaseStream.Position;

            MessageSerializer.Write_Int32(writer,m_id);
            return (int)(writer.BaseStream.Position - pos_m_id);
        }
    }

    /// <summary>
    /// List element with two signed short fields, an id and a count; it is used in both
    /// GS2U_PVEBattleResult and PveSweep.
    /// </summary>
    public class PveItem : SerializeAble
    {
        public PveItem() { }

        public short m_id;
        public short m_num;

        /// <summary>
        /// Writes id then count; Deserialize reads the same order.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_id = writer.BaseStream.Position;

            MessageSerializer.Write_Int16(writer,m_id);
            MessageSerializer.Write_Int16(writer,m_num);
            return (int)(writer.BaseStream.Position - pos_m_id);
        }

        /// <summary>
        /// Mirror of Serialize, returning the bytes consumed for one item.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_id = reader.BaseStream.Position;

            m_id = MessageSerializer.Read_Int16(reader);
            m_num = MessageSerializer.Read_Int16(reader);
            return (int)(reader.BaseStream.Position - pos_m_id);
        }
    }

    /// <summary>
    /// Incoming battle result read as sbyte, int, int, sbyte, then a PveItem list.
    /// </summary>
    public class GS2U_PVEBattleResult : BaseMessage
    {
        public GS2U_PVEBattleResult() { }

        public sbyte m_res;
        public int m_coin;
        public int m_exp;
        public sbyte m_score;
        public List<PveItem> m_itemList;

        public const MessageType ID = MessageType.MSG_GS2U_PVEBattleResult;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PVEBattleResult msg = new GS2U_PVEBattleResult();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PVEBattleResult;
        }

        /// <summary>
        /// The list comes last, so every fixed field must be read before ReadList_PveItem takes
        /// over the stream.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_res = reader.BaseStream.Position;

            m_res = MessageSerializer.Read_SByte(reader);
            m_coin = MessageSerializer.Read_Int32(reader);
            m_exp = MessageSerializer.Read_Int32(reader);
            m_score = MessageSerializer.Read_SByte(reader);
            m_itemList =  MessageSerializer.ReadList_PveItem(reader);
            return (int)(reader.BaseStream.Position - pos_m_res);
        }
    }

    /// <summary>
    /// Nested element holding a byte, two ints and a PveItem list, so a PveSweep contains a list of
    /// its own.
    /// </summary>
    public class PveSweep : SerializeAble
    {
        public PveSweep() { }

        public byte m_num;
        public int m_coin;
        public int m_exp;
        /// <summary>
        /// Null on a new instance; it must be assigned before Serialize is called on that instance.
        /// </summary>
        public List<PveItem> m_itemList;

        /// <summary>
        /// Writes the fixed fields first and the nested item list last, matching the read order in
        /// Deserialize.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_num = writer.BaseStream.Position;

            MessageSerializer.Write_Byte(writer,m_num);
            MessageSerializer.Write_Int32(writer,m_coin);
            MessageSerializer.Write_Int32(writer,m_exp);
            MessageSerializer.WriteList_PveItem(writer,m_itemList);
            return (int)(writer.BaseStream.Position - pos_m_num);
        }

        /// <summary>
        /// Reads the three fixed fields, then the nested list; the returned size includes every
        /// item in that list.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_num = reader.BaseStream.Position;

            m_num = MessageSerializer.Read_Byte(reader);
            m_coin = MessageSerializer.Read_Int32(reader);
            m_exp = MessageSerializer.Read_Int32(reader);
            m_itemList =  MessageSerializer.ReadList_PveItem(reader);
            return (int)(reader.BaseStream.Position - pos_m_num);
        }
    }

    /// <summary>
    /// Incoming reply whose payload is a list of PveSweep entries, each with its own nested item
    /// list.
    /// </summary>
    public class GS2U_PetPveSweepAck : BaseMessage
    {
        public GS2U_PetPveSweepAck() { }

        public List<PveSweep> m_sweepList;

        public const MessageType ID = MessageType.MSG_GS2U_PetPveSweepAck;

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_PetPveSweepAck msg = new GS2U_PetPveSweepAck();
            msg.Deserialize(s);
            return msg;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PetPveSweepAck;
        }

        /// <summary>
        /// ReadList_PveSweep reads each entry, and each entry reads its own PveItem list.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_sweepList = reader.BaseStream.Position;

            m_sweepList =  MessageSerializer.ReadList_PveSweep(reader);
            return (int)(reader.BaseStream.Position - pos_m_sweepList);
        }
    }

    /// <summary>
    /// Outgoing message carrying one ushort id.
    /// </summary>
    public class U2GS_PetPveSweep : BaseMessage
    {
        public U2GS_PetPveSweep() { }

        public ushort m_id;

        public const MessageType ID = MessageType.MSG_U2GS_PetPveSweep;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PetPveSweep;
        }

        /// <summary>
        /// Writes the id and returns that write's size.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_id = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer,m_id);
            return (int)(writer.BaseStream.Position - pos_m_id);
        }
    }

    /// <summary>
    /// Serializable record with a byte id, two ulongs, three uints, a name string and a ushort
    /// list, in that wire order.
    /// </summary>
    public class PvPCityInfo : SerializeAble
    {
        public PvPCityInfo() { }

        public byte m_cityID;
        public ulong m_cityTime;
        public ulong m_roleID;
        public uint m_cityHp;
        public uint m_cityMax;
        public uint m_force;
        /// <summary>
        /// Defaults to String.Empty, so a new instance has a non-null name to serialize.
        /// </summary>
        public string m_roleName = String.Empty;

        /// <summary>
        /// Has no initializer and stays null until assigned.
        /// </summary>
        public List<ushort> m_petList;

        /// <summary>
        /// Writes the fixed-size fields first, then the string and the list; Deserialize must keep
        /// this exact order.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_cityID = writer.BaseStream.Position;

            MessageSerializer.Write_Byte(writer,m_cityID);
            MessageSerializer.Write_UInt64(writer,m_cityTime);
            MessageSerializer.Write_UInt64(writer,m_roleID);
            MessageSerializer.Write_UInt32(writer,m_cityHp);
            MessageSerializer.Write_UInt32(writer,m_cityMax);
            MessageSerializer.Write_UInt32(writer,m_force);
            MessageSerializer.Write_String(writer,m_roleName);
            MessageSerializer.WriteList_UInt16(writer,m_petList);
            return (int)(writer.BaseStream.Position - pos_m_cityID);
        }

        /// <summary>
        /// Reads fields in the same order as Serialize; the three uints sit side by side, so a
        /// wrong order would go unnoticed by the size check.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_cityID = reader.BaseStream.Position;

            m_cityID = MessageSerializer.Read_Byte(reader);
            m_cityTime = MessageSerializer.Read_UInt64(reader);
            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_cityHp = MessageSerializer.Read_UInt32(reader);
            m_cityMax = MessageSerializer.Read_UInt32(reader);
            m_force = MessageSerializer.Read_UInt32(reader);
            m_roleName = MessageSerializer.Read_String(reader);
            m_petList =  MessageSerializer.ReadList_UInt16(reader);
            return (int)(reader.BaseStream.Position - pos_m_cityID);
        }
    }

    /// <summary>
    /// Serializable record with a ulong, two bytes, a ulong and a name string, in that wire order.
    /// </summary>
    public class PvpBattleReportInfo : SerializeAble
    {
        public PvpBattleReportInfo() { }

        public ulong m_time;
        public byte m_type;
        public byte m_cityID;
        public ulong m_roleID;
        public string m_roleName = String.Empty;

        /// <summary>
        /// Writes m_time, m_type, m_cityID, m_roleID, then m_roleName.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_time = writer.BaseStream.Position;

            MessageSerializer.Write_UInt64(writer,m_time);
            MessageSerializer.Write_Byte(writer,m_type);
            MessageSerializer.Write_Byte(writer,m_cityID);
            MessageSerializer.Write_UInt64(writer,m_roleID);
            MessageSerializer.Write_String(writer,m_roleName);
            return (int)(writer.BaseStream.Position - pos_m_time);
        }

        /// <summary>
        /// Mirror of Serialize; the two byte fields and the two ulong fields must each keep their
        /// order.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long pos_m_time = reader.BaseStream.Position;

            m_time = MessageSerializer.Read_UInt64(reader);
            m_type = MessageSerializer.Read_Byte(reader);
            m_cityID = MessageSerializer.Read_Byte(reader);
            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_roleName = MessageSerializer.Read_String(reader);
            return (int)(reader.BaseStream.Position - pos_m_time);
        }
    }

    /// <summary>
    /// Outgoing message with an empty body.
    /// </summary>
    public class U2GS_PvpBattleInfo : BaseMessage
    {
        public U2GS_PvpBattleInfo() { }

        public const MessageType ID = MessageType.MSG_U2GS_PvpBattleInfo;

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PvpBattleInfo;
        }

        /// <summary>
        /// Nothing is written between the two position readings, so the method returns 0.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long pos_m_roleID = writer.BaseStream.Position;

            
            return (int)(writer.BaseStream.Position - pos_m_roleID);
        }
    }
}
