/*
 * Defines the binary body layouts for skill, slot, talent, task and team messages, together with
 * the small records embedded in them. U2GS_ types override only Serialize, so they are only
 * written. GS2U_ types override only Deserialize and add a static Create that builds an instance
 * from a BinaryReader, so they are only read. Records derived from SerializeAble (SkillSlotInfo,
 * OpenSlot, TalentInfo, acceptedAimTask, acceptedBaseTask, SubmittedTaskInfo) implement both
 * directions, so they can sit inside messages of either kind. Each field goes through a
 * MessageSerializer helper, and the order of those calls is the wire format the peer must follow
 * exactly. Each Serialize and Deserialize returns the bytes it moved: the stream position at exit
 * minus the position recorded at entry.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Network.Messages
{
	public class U2GS_UpgradeSkill_Request : BaseMessage
	{
		/// <summary>
		/// A compile-time constant of the enum type, so code can name this message kind without an
		/// instance, for example as a switch case label. GetId below is what an instance reports
		/// when it is held only as a BaseMessage.
		/// </summary>
		public const MessageType ID = (MessageType)48791;
		
		/// <summary>
		/// The skill to upgrade. It is the only field in the request body.
		/// </summary>
		public uint m_skillId;
		
		public U2GS_UpgradeSkill_Request()
		{
		}
		
		/// <summary>
		/// Lets code holding only a BaseMessage learn which concrete layout it has, without a type
		/// test.
		/// </summary>
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_UpgradeSkill_Request;
		}
		
		/// <summary>
		/// Records the stream position before writing, so the result is exactly what this call
		/// appended. If the writer's stream goes from 40 to 44, the method returns 44 - 40 = 4. The
		/// underlying stream must support reading Position for this to work.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_skillId);
			// The long difference is narrowed to int. The result is exact as long as one call
			// moves fewer than int.MaxValue bytes.
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of calss U2GS_UpgradeSkill_Request
	
	public class GS2U_UpgradeSkill_Result : BaseMessage
	{
		public const MessageType ID = (MessageType)31943;
		
		public uint m_resultCode;
		
		/// <summary>
		/// Filled by Read_SkillInfo after the result code. Null until Deserialize has run.
		/// </summary>
		public SkillInfo m_skillinfo;
		
		public GS2U_UpgradeSkill_Result()
		{
		}
		
		/// <summary>
		/// A factory with one uniform shape, reader in and BaseMessage out. It allocates a fresh
		/// instance and fills it from the reader's current position. The byte count from
		/// Deserialize is dropped, and the reader is left just past this message's fields.
		/// </summary>
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_UpgradeSkill_Result cs2u_UpgradeSkill_Result = new GS2U_UpgradeSkill_Result();
			cs2u_UpgradeSkill_Result.Deserialize(s);
			return cs2u_UpgradeSkill_Result;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_UpgradeSkill_Result;
		}
		
		/// <summary>
		/// Reads the result code first and then the embedded SkillInfo. Swapping the two calls
		/// would misread every byte that follows. The returned count includes whatever
		/// Read_SkillInfo consumed.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_resultCode = MessageSerializer.Read_UInt32(reader);
			m_skillinfo = MessageSerializer.Read_SkillInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_UpgradeSkill_Result
	
	/// <summary>
	/// An embeddable record pairing a slot index with a skill ID. Serialize and Deserialize use the
	/// same index-then-ID order, so an instance written and read back gives the same two values. It
	/// appears in the three slot-list messages and inside the change-slot request and result.
	/// </summary>
	public class SkillSlotInfo : SerializeAble
	{
		public uint m_index;
		
		public uint m_skillID;
		
		public SkillSlotInfo()
		{
		}
		
		/// <summary>
		/// Both fields are unsigned 32-bit values written back to back. The returned count is their
		/// combined width as the helpers write it.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_index);
			MessageSerializer.Write_UInt32(writer, m_skillID);
			return (int)(writer.BaseStream.Position - position);
		}
		
		/// <summary>
		/// Must read in the same order Serialize writes. Both fields are uint, so a swapped order
		/// would raise no error and would silently swap index and skill ID.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_index = MessageSerializer.Read_UInt32(reader);
			m_skillID = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class SkillSlotInfo
	
	/// <summary>
	/// This class and the next two have the same body: one list of SkillSlotInfo read by
	/// ReadList_SkillSlotInfo. Only ID and GetId tell them apart, so a handler must choose the
	/// target slot set by message kind, not by content.
	/// </summary>
	public class GS2U_InitiativeSkillSlotInfoList : BaseMessage
	{
		public const MessageType ID = (MessageType)57483;
		
		/// <summary>
		/// Null until Deserialize runs. After that it holds whatever list ReadList_SkillSlotInfo
		/// returned, including an empty one.
		/// </summary>
		public List<SkillSlotInfo> m_skillSlotList;
		
		public GS2U_InitiativeSkillSlotInfoList()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_InitiativeSkillSlotInfoList cs2u_InitiativeSkillSlotInfoList = new GS2U_InitiativeSkillSlotInfoList();
			cs2u_InitiativeSkillSlotInfoList.Deserialize(s);
			return cs2u_InitiativeSkillSlotInfoList;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_InitiativeSkillSlotInfoList;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// The whole body is this one list, so the returned count is exactly what the list
			// helper consumed.
			m_skillSlotList = MessageSerializer.ReadList_SkillSlotInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_InitiativeSkillSlotInfoList
	
	public class GS2U_PassiveSkillSlotInfoList : BaseMessage
	{
		public const MessageType ID = (MessageType)64100;
		
		/// <summary>
		/// Same layout as the initiative list. The message kind alone marks these entries as
		/// passive slots.
		/// </summary>
		public List<SkillSlotInfo> m_skillSlotList;
		
		public GS2U_PassiveSkillSlotInfoList()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_PassiveSkillSlotInfoList cs2u_PassiveSkillSlotInfoList = new GS2U_PassiveSkillSlotInfoList();
			cs2u_PassiveSkillSlotInfoList.Deserialize(s);
			return cs2u_PassiveSkillSlotInfoList;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_PassiveSkillSlotInfoList;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_skillSlotList = MessageSerializer.ReadList_SkillSlotInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_PassiveSkillSlotInfoList
	
	public class GS2U_TransformSkillSlotInfoList : BaseMessage
	{
		public const MessageType ID = (MessageType)19023;
		
		/// <summary>
		/// Same layout as the other two slot lists. The message kind alone marks these entries as
		/// transform slots.
		/// </summary>
		public List<SkillSlotInfo> m_skillSlotList;
		
		public GS2U_TransformSkillSlotInfoList()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_TransformSkillSlotInfoList cs2u_TransformSkillSlotInfoList = new GS2U_TransformSkillSlotInfoList();
			cs2u_TransformSkillSlotInfoList.Deserialize(s);
			return cs2u_TransformSkillSlotInfoList;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TransformSkillSlotInfoList;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_skillSlotList = MessageSerializer.ReadList_SkillSlotInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_TransformSkillSlotInfoList
	
	/// <summary>
	/// The body is a single unsigned skill ID.
	/// </summary>
	public class GS2U_OpenSkill : BaseMessage
	{
		public const MessageType ID = (MessageType)53903;
		
		public uint m_skillId;
		
		public GS2U_OpenSkill()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_OpenSkill cs2u_OpenSkill = new GS2U_OpenSkill();
			cs2u_OpenSkill.Deserialize(s);
			return cs2u_OpenSkill;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_OpenSkill;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// Nothing else follows in the body, so the count returned is just this one field's
			// width.
			m_skillId = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_OpenSkill
	
	/// <summary>
	/// A two-byte record: the slot and the type are each one byte, so neither can carry a value
	/// above 255. Serialize and Deserialize share the slot-then-type order.
	/// </summary>
	public class OpenSlot : SerializeAble
	{
		public byte m_slot;
		
		public byte m_type;
		
		public OpenSlot()
		{
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_slot);
			MessageSerializer.Write_Byte(writer, m_type);
			return (int)(writer.BaseStream.Position - position);
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_slot = MessageSerializer.Read_Byte(reader);
			m_type = MessageSerializer.Read_Byte(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class OpenSlot
	
	/// <summary>
	/// A named subclass of List&lt;OpenSlot&gt; that adds only its two constructors. The capacity
	/// overload lets a reader presize the list when the element count is known first.
	/// GS2U_OpenSlotList declares its field as OpenSlot_List, so ReadList_OpenSlot must return this
	/// type or a subtype for that assignment to compile.
	/// </summary>
	public class OpenSlot_List : List<OpenSlot>
	{
		public OpenSlot_List(int capacity)
		: base(capacity)
		{
		}
		
		public OpenSlot_List()
		{
		}
	}
	/// <summary>
	/// Carries one OpenSlot. GS2U_OpenSlotList below carries many, through a separate list helper.
	/// </summary>
	public class GS2U_OpenSlot : BaseMessage
	{
		public const MessageType ID = (MessageType)41992;
		
		public OpenSlot m_openSlot;
		
		public GS2U_OpenSlot()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_OpenSlot cs2u_OpenSlot = new GS2U_OpenSlot();
			cs2u_OpenSlot.Deserialize(s);
			return cs2u_OpenSlot;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_OpenSlot;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// Read_OpenSlot reads the embedded record. Its two one-byte fields make up the entire
			// body.
			m_openSlot = MessageSerializer.Read_OpenSlot(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_OpenSlot
	
	public class GS2U_OpenSlotList : BaseMessage
	{
		public const MessageType ID = (MessageType)17042;
		
		/// <summary>
		/// Null until Deserialize runs. Read through ReadList_OpenSlot rather than a generic List
		/// helper because of the declared subclass type.
		/// </summary>
		public OpenSlot_List m_slotList;
		
		public GS2U_OpenSlotList()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_OpenSlotList cs2u_OpenSlotList = new GS2U_OpenSlotList();
			cs2u_OpenSlotList.Deserialize(s);
			return cs2u_OpenSlotList;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_OpenSlotList;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_slotList = MessageSerializer.ReadList_OpenSlot(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_OpenSlotList
	
	/// <summary>
	/// Carries a skill ID and a cooldown value, both unsigned 32-bit.
	/// </summary>
	public class GS2U_ReduceCD : BaseMessage
	{
		public const MessageType ID = (MessageType)6635;
		
		public uint m_skillId;
		
		public uint m_cd;
		
		public GS2U_ReduceCD()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_ReduceCD cs2u_ReduceCD = new GS2U_ReduceCD();
			cs2u_ReduceCD.Deserialize(s);
			return cs2u_ReduceCD;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ReduceCD;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// The skill ID comes before the cooldown. Both are uint, so reading them in the other
			// order would not fail and would quietly swap their meanings.
			m_skillId = MessageSerializer.Read_UInt32(reader);
			m_cd = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_ReduceCD
	
	/// <summary>
	/// A request built from a change type (uint), a signed-byte skill type, and a full
	/// SkillSlotInfo. The caller fills all three fields before calling Serialize, because this
	/// method writes them exactly as they stand.
	/// </summary>
	public class U2GS_ChangeSkillSlotRequest : BaseMessage
	{
		public const MessageType ID = (MessageType)58650;
		
		public uint m_changeType;
		
		public sbyte m_skillType;
		
		public SkillSlotInfo m_changeSkillInfo;
		
		public U2GS_ChangeSkillSlotRequest()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ChangeSkillSlotRequest;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_changeType);
			// The skill type is signed, so it goes through the SByte helper. Using the unsigned
			// Byte helper would not compile without a cast.
			MessageSerializer.Write_SByte(writer, m_skillType);
			// The nested SkillSlotInfo is written inline, right after the skill type, with no
			// separate length or marker added here.
			MessageSerializer.Write_SkillSlotInfo(writer, m_changeSkillInfo);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_ChangeSkillSlotRequest
	
	/// <summary>
	/// Follows the request's opening fields but inserts m_oldIndex between the skill type and the
	/// slot record. Request and result therefore cannot share one layout routine.
	/// </summary>
	public class GS2U_ChangeSkillSlotResult : BaseMessage
	{
		public const MessageType ID = (MessageType)13768;
		
		public uint m_changeType;
		
		public sbyte m_skillType;
		
		/// <summary>
		/// A uint read after the signed skill type and before the new slot record.
		/// </summary>
		public uint m_oldIndex;
		
		public SkillSlotInfo m_newSkillInfo;
		
		public GS2U_ChangeSkillSlotResult()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_ChangeSkillSlotResult cs2u_ChangeSkillSlotResult = new GS2U_ChangeSkillSlotResult();
			cs2u_ChangeSkillSlotResult.Deserialize(s);
			return cs2u_ChangeSkillSlotResult;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ChangeSkillSlotResult;
		}
		
		/// <summary>
		/// The read order is change type, skill type, old index, then the new slot record. It must
		/// match the sender field for field.
		/// </summary>
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_changeType = MessageSerializer.Read_UInt32(reader);
			m_skillType = MessageSerializer.Read_SByte(reader);
			m_oldIndex = MessageSerializer.Read_UInt32(reader);
			m_newSkillInfo = MessageSerializer.Read_SkillSlotInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_ChangeSkillSlotResult
	
	/// <summary>
	/// A talent record made of a one-byte ID, a one-byte level and an unsigned 64-bit experience
	/// threshold. U2GS_TalentLevelUp sends its talent ID as a byte, the same width as m_id here.
	/// </summary>
	public class TalentInfo : SerializeAble
	{
		public byte m_id;
		
		public byte m_level;
		
		public ulong m_nextlevelexp;
		
		public TalentInfo()
		{
		}
		
		/// <summary>
		/// Writes ID, level and then the 64-bit value. Deserialize reads them back in that same
		/// order.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_id);
			MessageSerializer.Write_Byte(writer, m_level);
			MessageSerializer.Write_UInt64(writer, m_nextlevelexp);
			return (int)(writer.BaseStream.Position - position);
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_id = MessageSerializer.Read_Byte(reader);
			m_level = MessageSerializer.Read_Byte(reader);
			m_nextlevelexp = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class TalentInfo
	
	/// <summary>
	/// Has no fields, so the message kind alone carries the request.
	/// </summary>
	public class U2GS_TalentInit : BaseMessage
	{
		public const MessageType ID = (MessageType)43814;
		
		public U2GS_TalentInit()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_TalentInit;
		}
		
		/// <summary>
		/// Nothing is written between the two position reads, so this always returns 0 and the body
		/// is empty.
		/// </summary>
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_TalentInit
	
	/// <summary>
	/// The talent list is read in one call. It stays null until Deserialize runs.
	/// </summary>
	public class GS2U_TalentInitAck : BaseMessage
	{
		public const MessageType ID = (MessageType)17717;
		
		public List<TalentInfo> m_talentInfos;
		
		public GS2U_TalentInitAck()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_TalentInitAck cs2u_TalentInitAck = new GS2U_TalentInitAck();
			cs2u_TalentInitAck.Deserialize(s);
			return cs2u_TalentInitAck;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TalentInitAck;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_talentInfos = MessageSerializer.ReadList_TalentInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_TalentInitAck
	
	/// <summary>
	/// The talent ID is a byte, matching the width of TalentInfo.m_id.
	/// </summary>
	public class U2GS_TalentLevelUp : BaseMessage
	{
		public const MessageType ID = (MessageType)55001;
		
		public byte m_id;
		
		public U2GS_TalentLevelUp()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_TalentLevelUp;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_id);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_TalentLevelUp
	
	public class GS2U_TalentLevelUpSuccess : BaseMessage
	{
		public const MessageType ID = (MessageType)33052;
		
		/// <summary>
		/// One talent record, read by Read_TalentInfo. That record is the whole body.
		/// </summary>
		public TalentInfo m_talentInfo;
		
		public GS2U_TalentLevelUpSuccess()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_TalentLevelUpSuccess cs2u_TalentLevelUpSuccess = new GS2U_TalentLevelUpSuccess();
			cs2u_TalentLevelUpSuccess.Deserialize(s);
			return cs2u_TalentLevelUpSuccess;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TalentLevelUpSuccess;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_talentInfo = MessageSerializer.Read_TalentInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_TalentLevelUpSuccess
	
	/// <summary>
	/// The task ID is a signed int and the code is unsigned. They go through the Int32 and UInt32
	/// helpers in that order.
	/// </summary>
	public class U2GS_RequestAcceptTask : BaseMessage
	{
		public const MessageType ID = (MessageType)19210;
		
		public int m_taskID;
		
		public uint m_code;
		
		public U2GS_RequestAcceptTask()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestAcceptTask;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Int32(writer, m_taskID);
			MessageSerializer.Write_UInt32(writer, m_code);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_RequestAcceptTask
	
	/// <summary>
	/// Has no fields. Serialize returns 0, as in the other empty requests in this file.
	/// </summary>
	public class U2GS_RequestAcceptLoopTask : BaseMessage
	{
		public const MessageType ID = (MessageType)64530;
		
		public U2GS_RequestAcceptLoopTask()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestAcceptLoopTask;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_RequestAcceptLoopTask
	
	/// <summary>
	/// Has no fields and an empty body. Serialize returns 0.
	/// </summary>
	public class U2GS_RequestGetLoopTaskReward : BaseMessage
	{
		public const MessageType ID = (MessageType)22925;
		
		public U2GS_RequestGetLoopTaskReward()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestGetLoopTaskReward;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_RequestGetLoopTaskReward
	
	/// <summary>
	/// The result is a signed 32-bit value, read with Read_Int32.
	/// </summary>
	public class GS2U_GetLoopTaskRewardResult : BaseMessage
	{
		public const MessageType ID = (MessageType)44595;
		
		public int m_result;
		
		public GS2U_GetLoopTaskRewardResult()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_GetLoopTaskRewardResult cs2u_GetLoopTaskRewardResult = new GS2U_GetLoopTaskRewardResult();
			cs2u_GetLoopTaskRewardResult.Deserialize(s);
			return cs2u_GetLoopTaskRewardResult;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_GetLoopTaskRewardResult;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_result = MessageSerializer.Read_Int32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_GetLoopTaskRewardResult
	
	/// <summary>
	/// A task-progress record made of three signed ints: aim type, aim index and current count.
	/// Serialize and Deserialize share that order.
	/// </summary>
	public class acceptedAimTask : SerializeAble
	{
		public int m_aimType;
		
		public int m_aimIndex;
		
		public int m_aimCurCount;
		
		public acceptedAimTask()
		{
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Int32(writer, m_aimType);
			MessageSerializer.Write_Int32(writer, m_aimIndex);
			MessageSerializer.Write_Int32(writer, m_aimCurCount);
			return (int)(writer.BaseStream.Position - position);
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_aimType = MessageSerializer.Read_Int32(reader);
			m_aimIndex = MessageSerializer.Read_Int32(reader);
			m_aimCurCount = MessageSerializer.Read_Int32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class acceptedAimTask
	
	/// <summary>
	/// A record holding a task ID followed by a nested list of acceptedAimTask entries. Both
	/// directions use the matching WriteList_ and ReadList_acceptedAimTask pair, so whatever
	/// framing those helpers use is the same on each side.
	/// </summary>
	public class acceptedBaseTask : SerializeAble
	{
		public int m_taskID;
		
		public List<acceptedAimTask> m_taskProcess;
		
		public acceptedBaseTask()
		{
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Int32(writer, m_taskID);
			// The list is handed to WriteList_acceptedAimTask as it stands. Each element ends up
			// written by the acceptedAimTask layout above.
			MessageSerializer.WriteList_acceptedAimTask(writer, m_taskProcess);
			return (int)(writer.BaseStream.Position - position);
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_taskID = MessageSerializer.Read_Int32(reader);
			// The returned count covers the task ID plus the whole nested list that the helper
			// consumed.
			m_taskProcess = MessageSerializer.ReadList_acceptedAimTask(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class acceptedBaseTask
	
	/// <summary>
	/// The body is the task ID followed by a result, both signed ints.
	/// </summary>
	public class GS2U_AddNewAcceptTask : BaseMessage
	{
		public const MessageType ID = (MessageType)39928;
		
		public int m_taskID;
		
		public int m_result;
		
		public GS2U_AddNewAcceptTask()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_AddNewAcceptTask cs2u_AddNewAcceptTask = new GS2U_AddNewAcceptTask();
			cs2u_AddNewAcceptTask.Deserialize(s);
			return cs2u_AddNewAcceptTask;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AddNewAcceptTask;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// Here the task ID comes before the result. GS2U_AddNewCompleteTask uses the opposite
			// order, so these reads cannot be copied between the two.
			m_taskID = MessageSerializer.Read_Int32(reader);
			m_result = MessageSerializer.Read_Int32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_AddNewAcceptTask
	
	public class GS2U_UpdateAcceptTask : BaseMessage
	{
		public const MessageType ID = (MessageType)14926;
		
		public int m_result;
		
		/// <summary>
		/// A full acceptedBaseTask, including its nested aim list. Null until Deserialize runs.
		/// </summary>
		public acceptedBaseTask m_acceptTaskInfo;
		
		public GS2U_UpdateAcceptTask()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_UpdateAcceptTask cs2u_UpdateAcceptTask = new GS2U_UpdateAcceptTask();
			cs2u_UpdateAcceptTask.Deserialize(s);
			return cs2u_UpdateAcceptTask;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_UpdateAcceptTask;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// The result is read first, then the task record through Read_acceptedBaseTask.
			m_result = MessageSerializer.Read_Int32(reader);
			m_acceptTaskInfo = MessageSerializer.Read_acceptedBaseTask(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_UpdateAcceptTask
	
	/// <summary>
	/// Same body layout as U2GS_RequestAcceptTask: a signed task ID, then an unsigned code.
	/// </summary>
	public class U2GS_SumbitTask : BaseMessage
	{
		public const MessageType ID = (MessageType)8517;
		
		public int m_taskID;
		
		public uint m_code;
		
		public U2GS_SumbitTask()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_SumbitTask;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Int32(writer, m_taskID);
			MessageSerializer.Write_UInt32(writer, m_code);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_SumbitTask
	
	/// <summary>
	/// The body is a result followed by a task ID, both signed ints.
	/// </summary>
	public class GS2U_AddNewCompleteTask : BaseMessage
	{
		public const MessageType ID = (MessageType)20405;
		
		public int m_result;
		
		public int m_taskID;
		
		public GS2U_AddNewCompleteTask()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_AddNewCompleteTask cs2u_AddNewCompleteTask = new GS2U_AddNewCompleteTask();
			cs2u_AddNewCompleteTask.Deserialize(s);
			return cs2u_AddNewCompleteTask;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AddNewCompleteTask;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			// The result comes before the task ID. This is the reverse of GS2U_AddNewAcceptTask
			// and GS2U_DeleteAcceptTask.
			m_result = MessageSerializer.Read_Int32(reader);
			m_taskID = MessageSerializer.Read_Int32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_AddNewCompleteTask
	
	/// <summary>
	/// The body is a single signed task ID.
	/// </summary>
	public class U2GS_DropTask : BaseMessage
	{
		public const MessageType ID = (MessageType)24126;
		
		public int m_taskID;
		
		public U2GS_DropTask()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_DropTask;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Int32(writer, m_taskID);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_DropTask
	
	public class GS2U_DeleteAcceptTask : BaseMessage
	{
		/// <summary>
		/// The body is the task ID, then a result.
		/// </summary>
		public const MessageType ID = (MessageType)17300;
		
		public int m_taskID;
		
		public int m_result;
		
		public GS2U_DeleteAcceptTask()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_DeleteAcceptTask cs2u_DeleteAcceptTask = new GS2U_DeleteAcceptTask();
			cs2u_DeleteAcceptTask.Deserialize(s);
			return cs2u_DeleteAcceptTask;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DeleteAcceptTask;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_taskID = MessageSerializer.Read_Int32(reader);
			m_result = MessageSerializer.Read_Int32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_DeleteAcceptTask
	
	/// <summary>
	/// A record made of an unsigned 16-bit slot and an unsigned 64-bit value, in that order both
	/// ways.
	/// </summary>
	public class SubmittedTaskInfo : SerializeAble
	{
		public ushort m_slot;
		
		public ulong m_value;
		
		public SubmittedTaskInfo()
		{
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_slot);
			MessageSerializer.Write_UInt64(writer, m_value);
			return (int)(writer.BaseStream.Position - position);
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_slot = MessageSerializer.Read_UInt16(reader);
			m_value = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class SubmittedTaskInfo
	
	public class GS2U_CompleteTaskList : BaseMessage
	{
		public const MessageType ID = (MessageType)57012;
		
		/// <summary>
		/// A list of SubmittedTaskInfo records. Null until Deserialize runs.
		/// </summary>
		public List<SubmittedTaskInfo> m_list;
		
		public GS2U_CompleteTaskList()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_CompleteTaskList cs2u_CompleteTaskList = new GS2U_CompleteTaskList();
			cs2u_CompleteTaskList.Deserialize(s);
			return cs2u_CompleteTaskList;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_CompleteTaskList;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_list = MessageSerializer.ReadList_SubmittedTaskInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_CompleteTaskList
	
	public class GS2U_AcceptTaskList : BaseMessage
	{
		public const MessageType ID = (MessageType)49439;
		
		/// <summary>
		/// A list of acceptedBaseTask records, each with its own nested aim list. That gives two
		/// levels of list reading inside one Deserialize call.
		/// </summary>
		public List<acceptedBaseTask> m_list;
		
		public GS2U_AcceptTaskList()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_AcceptTaskList cs2u_AcceptTaskList = new GS2U_AcceptTaskList();
			cs2u_AcceptTaskList.Deserialize(s);
			return cs2u_AcceptTaskList;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AcceptTaskList;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_list = MessageSerializer.ReadList_acceptedBaseTask(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_AcceptTaskList
	
	/// <summary>
	/// The body is a single unsigned code.
	/// </summary>
	public class U2GS_TalkToNpc : BaseMessage
	{
		public const MessageType ID = (MessageType)7564;
		
		public uint m_code;
		
		public U2GS_TalkToNpc()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_TalkToNpc;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_code);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_TalkToNpc
	
	public class GS2U_TalkToNpcResult : BaseMessage
	{
		public const MessageType ID = (MessageType)30499;
		
		/// <summary>
		/// A signed result, read before the unsigned code.
		/// </summary>
		public int m_result;
		
		public uint m_code;
		
		public GS2U_TalkToNpcResult()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_TalkToNpcResult cs2u_TalkToNpcResult = new GS2U_TalkToNpcResult();
			cs2u_TalkToNpcResult.Deserialize(s);
			return cs2u_TalkToNpcResult;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TalkToNpcResult;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_result = MessageSerializer.Read_Int32(reader);
			m_code = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_TalkToNpcResult
	/// <summary>
	/// The same one-field layout as U2GS_TalkToNpc. Only the message kind distinguishes the two.
	/// </summary>
	public class U2GS_CollectObj : BaseMessage
	{
		public const MessageType ID = (MessageType)43491;
		
		public uint m_code;
		
		public U2GS_CollectObj()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_CollectObj;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_code);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_CollectObj
	
	/// <summary>
	/// The same one-field layout as U2GS_CollectObj. Only the message kind differs.
	/// </summary>
	public class U2GS_UseItemObj : BaseMessage
	{
		public const MessageType ID = (MessageType)53415;
		
		public uint m_code;
		
		public U2GS_UseItemObj()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_UseItemObj;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_code);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_UseItemObj

	/// <summary>
	/// Has no fields and an empty body. Serialize returns 0.
	/// </summary>
	public class U2GS_ResetTask : BaseMessage
	{
		public const MessageType ID = (MessageType)28782;
		
		public U2GS_ResetTask()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ResetTask;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_ResetTask
	
	/// <summary>
	/// Two single-byte fields followed by an unsigned 64-bit ID, written in declaration order.
	/// </summary>
	public class U2GS_OperateTeam : BaseMessage
	{
		public const MessageType ID = (MessageType)8639;
		
		public byte m_teamType;
		
		public byte m_operateType;
		
		public ulong m_operatedID;
		
		public U2GS_OperateTeam()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_OperateTeam;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_teamType);
			MessageSerializer.Write_Byte(writer, m_operateType);
			MessageSerializer.Write_UInt64(writer, m_operatedID);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_OperateTeam
	
	/// <summary>
	/// Three fixed-width fields followed by a string. The variable-length string comes last, so the
	/// earlier fields sit at fixed offsets from the start of the body.
	/// </summary>
	public class GS2U_BeenInviteTeam : BaseMessage
	{
		public const MessageType ID = (MessageType)28790;
		
		public byte m_teamType;
		
		public byte m_inviteType;
		
		public ulong m_inviterPlayerID;
		
		/// <summary>
		/// Starts as string.Empty, so the field is non-null before Deserialize. Deserialize then
		/// replaces it with whatever Read_String returns.
		/// </summary>
		public string m_inviterPlayerName = string.Empty;
		
		public GS2U_BeenInviteTeam()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_BeenInviteTeam cs2u_BeenInviteTeam = new GS2U_BeenInviteTeam();
			cs2u_BeenInviteTeam.Deserialize(s);
			return cs2u_BeenInviteTeam;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_BeenInviteTeam;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_teamType = MessageSerializer.Read_Byte(reader);
			m_inviteType = MessageSerializer.Read_Byte(reader);
			m_inviterPlayerID = MessageSerializer.Read_UInt64(reader);
			// The string is read after the 64-bit inviter ID. It is the final field, so the
			// returned count depends on how long this string was on the wire.
			m_inviterPlayerName = MessageSerializer.Read_String(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_BeenInviteTeam
	
	/// <summary>
	/// The order is team type, agree flag, invite type, inviter ID. That differs from
	/// GS2U_BeenInviteTeam, which has no agree flag and carries the inviter's name. When building a
	/// reply from an invite, copy each field by name rather than by position.
	/// </summary>
	public class U2GS_AckInviteTeam : BaseMessage
	{
		public const MessageType ID = (MessageType)42781;
		
		public byte m_teamType;
		
		/// <summary>
		/// A byte, not a bool, so the caller supplies the numeric value to send.
		/// </summary>
		public byte m_isAgree;
		
		public byte m_inviteType;
		
		public ulong m_inviterPlayerID;
		
		public U2GS_AckInviteTeam()
		{
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_AckInviteTeam;
		}
		
		public override int Serialize(System.IO.BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_teamType);
			MessageSerializer.Write_Byte(writer, m_isAgree);
			MessageSerializer.Write_Byte(writer, m_inviteType);
			MessageSerializer.Write_UInt64(writer, m_inviterPlayerID);
			return (int)(writer.BaseStream.Position - position);
		}
	} // end of class U2GS_AckInviteTeam
	
	/// <summary>
	/// The body is a one-byte team type followed by an unsigned 64-bit player ID.
	/// </summary>
	public class GS2U_TeamMemberOffline : BaseMessage
	{
		public const MessageType ID = (MessageType)63632;
		
		public byte m_teamType;
		
		public ulong m_playerID;
		
		public GS2U_TeamMemberOffline()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_TeamMemberOffline cs2u_teamMemberOffline = new GS2U_TeamMemberOffline();
			cs2u_teamMemberOffline.Deserialize(s);
			return cs2u_teamMemberOffline;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TeamMemberOffline;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_teamType = MessageSerializer.Read_Byte(reader);
			m_playerID = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_TeamMemberOffline
	
	/// <summary>
	/// Starts with the same team type and player ID as GS2U_TeamMemberOffline, then appends an
	/// unsigned code and a 16-bit level.
	/// </summary>
	public class GS2U_TeamMemberOnline : BaseMessage
	{
		public const MessageType ID = (MessageType)17622;
		
		public byte m_teamType;
		
		public ulong m_playerID;
		
		public uint m_code;
		
		public ushort m_level;
		
		public GS2U_TeamMemberOnline()
		{
		}
		
		public static BaseMessage Create(System.IO.BinaryReader s)
		{
			GS2U_TeamMemberOnline cs2u_teamMemberOnline = new GS2U_TeamMemberOnline();
			cs2u_teamMemberOnline.Deserialize(s);
			return cs2u_teamMemberOnline;
		}
		
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TeamMemberOnline;
		}
		
		public override int Deserialize(System.IO.BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			m_teamType = MessageSerializer.Read_Byte(reader);
			m_playerID = MessageSerializer.Read_UInt64(reader);
			m_code = MessageSerializer.Read_UInt32(reader);
			// The level is read with the UInt16 helper and is the last field of the body.
			m_level = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	} // end of class GS2U_TeamMemberOnline
} // end of namespace Network.Messages
