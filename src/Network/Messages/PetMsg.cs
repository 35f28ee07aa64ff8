/*
 * Pet messages and the records they carry. AddProp, PetSkillBaseInfo and PetEquipInfo are small
 * SerializeAble records. PetBaseInfo nests a list of skills and a list of props among scalar
 * fields and a name. Inbound messages deliver one PetBaseInfo, a list of them, or a list of
 * equipment entries, each built by Create and filled by Deserialize. PetSwitch both reads and
 * writes a pet id. Each Serialize and Deserialize returns how far the stream moved, and for
 * PetBaseInfo that includes the nested lists.
 */
using System.Collections.Generic;
using System.IO;
namespace Network.Messages
{
	/// <summary>
	/// A byte property code followed by a Single value; the code is read first.
	/// </summary>
	public class AddProp : SerializeAble
	{
		public byte m_prop;
		public float m_value;
		public AddProp()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_prop);
			MessageSerializer.Write_Single(writer, this.m_value);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_prop = MessageSerializer.Read_Byte(reader);
			this.m_value = MessageSerializer.Read_Single(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Layout is byte, UInt16, UInt16, then three bytes. m_petSkillIsUnlock is carried as a byte,
	/// not through the Boolean read and write.
	/// </summary>
	public class PetSkillBaseInfo : SerializeAble
	{
		public byte m_petSkillIndex;
		public ushort m_petSkillId;
		public ushort m_petSkillCd;
		public byte m_petSkillType;
		public byte m_petSkillLv;
		public byte m_petSkillIsUnlock;
		public PetSkillBaseInfo()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_petSkillIndex);
			MessageSerializer.Write_UInt16(writer, this.m_petSkillId);
			MessageSerializer.Write_UInt16(writer, this.m_petSkillCd);
			MessageSerializer.Write_Byte(writer, this.m_petSkillType);
			MessageSerializer.Write_Byte(writer, this.m_petSkillLv);
			MessageSerializer.Write_Byte(writer, this.m_petSkillIsUnlock);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_petSkillIndex = MessageSerializer.Read_Byte(reader);
			this.m_petSkillId = MessageSerializer.Read_UInt16(reader);
			this.m_petSkillCd = MessageSerializer.Read_UInt16(reader);
			this.m_petSkillType = MessageSerializer.Read_Byte(reader);
			this.m_petSkillLv = MessageSerializer.Read_Byte(reader);
			this.m_petSkillIsUnlock = MessageSerializer.Read_Byte(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Variable-length record: two lists and a string sit between fixed-width fields. Its size
	/// depends on the list counts and the name length, and the returned count covers all of it.
	/// </summary>
	public class PetBaseInfo : SerializeAble
	{
		public ushort m_petID;
		public byte m_petStar;
		public byte m_status;
		/// <summary>
		/// m_skillList and m_petProps start null and get values only from Deserialize or from the
		/// caller; m_petName starts as string.Empty.
		/// </summary>
		public List<PetSkillBaseInfo> m_skillList;
		public string m_petName = string.Empty;
		public byte m_petRaw;
		public ulong m_petTime;
		public List<AddProp> m_petProps;
		public PetBaseInfo()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, this.m_petID);
			MessageSerializer.Write_Byte(writer, this.m_petStar);
			MessageSerializer.Write_Byte(writer, this.m_status);
			// The skill list is written after the three header fields and before the name.
			// Deserialize reads it at the same point, because the name and everything after it can
			// be reached only by reading through the list.
			MessageSerializer.WriteList_PetSkillBaseInfo(writer, this.m_skillList);
			MessageSerializer.Write_String(writer, this.m_petName);
			MessageSerializer.Write_Byte(writer, this.m_petRaw);
			MessageSerializer.Write_UInt64(writer, this.m_petTime);
			MessageSerializer.WriteList_AddProp(writer, this.m_petProps);
			return (int)(writer.BaseStream.Position - position);
		}
		/// <summary>
		/// Example: if the stream is at 200 before the first read and at 260 after
		/// ReadList_AddProp, Deserialize returns 60, which includes both lists and the name.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_petID = MessageSerializer.Read_UInt16(reader);
			this.m_petStar = MessageSerializer.Read_Byte(reader);
			this.m_status = MessageSerializer.Read_Byte(reader);
			this.m_skillList = MessageSerializer.ReadList_PetSkillBaseInfo(reader);
			this.m_petName = MessageSerializer.Read_String(reader);
			this.m_petRaw = MessageSerializer.Read_Byte(reader);
			// UInt64 read after the raw byte and before the prop list.
			this.m_petTime = MessageSerializer.Read_UInt64(reader);
			this.m_petProps = MessageSerializer.ReadList_AddProp(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class PetEquipInfo : SerializeAble
	{
		public byte m_equipID;
		public byte m_equipLv;
		public PetEquipInfo()
		{
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_equipID);
			MessageSerializer.Write_Byte(writer, this.m_equipLv);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_equipID = MessageSerializer.Read_Byte(reader);
			this.m_equipLv = MessageSerializer.Read_Byte(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Each entry is a PetEquipInfo of two byte fields, id then level.
	/// </summary>
	public class GS2U_PetEquipInfoList : BaseMessage
	{
		public const MessageType ID = (MessageType)28857;
		public List<PetEquipInfo> m_petEquipInfoList;
		public GS2U_PetEquipInfoList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_PetEquipInfoList gS2U_PetEquipInfoList = new GS2U_PetEquipInfoList();
			gS2U_PetEquipInfoList.Deserialize(s);
			return gS2U_PetEquipInfoList;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_PetEquipInfoList;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// Null until Deserialize assigns the list from ReadList_PetEquipInfo.
			this.m_petEquipInfoList = MessageSerializer.ReadList_PetEquipInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class GS2U_PetBaseInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)53506;
		public PetBaseInfo m_info;
		public GS2U_PetBaseInfo()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_PetBaseInfo gS2U_PetBaseInfo = new GS2U_PetBaseInfo();
			gS2U_PetBaseInfo.Deserialize(s);
			return gS2U_PetBaseInfo;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_PetBaseInfo;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_info = MessageSerializer.Read_PetBaseInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// A list of the same PetBaseInfo record that GS2U_PetBaseInfo carries singly. Each element is
	/// variable-length, so entries are read one after another and cannot be located by a fixed
	/// offset.
	/// </summary>
	public class GS2U_PetInfoList : BaseMessage
	{
		public const MessageType ID = (MessageType)48755;
		public List<PetBaseInfo> m_petInfoList;
		public GS2U_PetInfoList()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_PetInfoList gS2U_PetInfoList = new GS2U_PetInfoList();
			gS2U_PetInfoList.Deserialize(s);
			return gS2U_PetInfoList;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_PetInfoList;
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_petInfoList = MessageSerializer.ReadList_PetBaseInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Usable both ways: Serialize writes m_petId, Deserialize reads it back, and Create builds it
	/// from a stream like the GS2U_ classes.
	/// </summary>
	public class PetSwitch : BaseMessage
	{
		public const MessageType ID = (MessageType)22375;
		public ushort m_petId;
		public PetSwitch()
		{
		}
		public static BaseMessage Create(BinaryReader s)
		{
			PetSwitch petSwitch = new PetSwitch();
			petSwitch.Deserialize(s);
			return petSwitch;
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_PetSwitch;
		}
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, this.m_petId);
			return (int)(writer.BaseStream.Position - position);
		}
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_petId = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
}
