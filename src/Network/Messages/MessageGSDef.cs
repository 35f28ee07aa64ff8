/*
 * Defines the wire messages exchanged between the client and a game server, plus the small records
 * they carry. Classes prefixed GS2U are built from incoming bytes by a static Create, which
 * constructs the message and calls Deserialize. U2GS classes are filled by the caller and written
 * out through Serialize. SerializeAble records hold repeated data and are read singly or as lists
 * through MessageSerializer helpers such as ReadList_TitleInfo. Every Serialize and Deserialize
 * here notes the stream position first and returns how far it moved, so the call order inside each
 * method is the byte layout both sides must share.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Network.Messages
{
	/// <summary>
	/// Title entry read in lists by GS2U_OwnTitleList; it has the same UInt16 id and UInt32
	/// end-time pair that GS2U_AddTitle reads inline.
	/// </summary>
	public class TitleInfo : SerializeAble
	{
		public ushort m_titleID;
		public uint m_endTime;

		/// <summary>
		/// Writes the id before the end time and returns the distance the stream moved; if the two
		/// values are written at fixed width, that distance is 2 + 4 = 6 bytes.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			// Capturing the start position lets the method report its own length without knowing
			// how MessageSerializer encodes each value.
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt16(writer, m_titleID);
			MessageSerializer.Write_UInt32(writer, m_endTime);

			// The long difference is cast to the int that the base signature returns.
			return (int)(writer.BaseStream.Position - position);
		}

		/// <summary>
		/// Reads in the same order Serialize writes, so a record written by this class reads back
		/// into the same two fields.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_titleID = MessageSerializer.Read_UInt16(reader);
			m_endTime = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Full title list; m_titleInfoList has no initializer and stays null until Deserialize assigns
	/// whatever the list reader returns.
	/// </summary>
	public class GS2U_OwnTitleList : BaseMessage
	{
		public const MessageType ID = (MessageType)27692;
		public List<TitleInfo> m_titleInfoList;

		/// <summary>
		/// Turns a payload into a message; the reader must already sit at the first byte of this
		/// message's body, because Deserialize starts at the current position.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_OwnTitleList msg = new GS2U_OwnTitleList();
			msg.Deserialize(s);
			return msg;
		}

		/// <summary>
		/// Returns a named enum member, while the ID constant is a cast numeric value that can be
		/// read without an instance.
		/// </summary>
		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_OwnTitleList;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			// The whole payload is one list; element count and framing are handled inside
			// ReadList_TitleInfo.
			m_titleInfoList = MessageSerializer.ReadList_TitleInfo(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Single title grant with the same two fields as TitleInfo, read directly instead of through a
	/// nested record.
	/// </summary>
	public class GS2U_AddTitle : BaseMessage
	{
		public const MessageType ID = (MessageType)22187;
		public ushort m_titleID;
		public uint m_endTime;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_AddTitle msg = new GS2U_AddTitle();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AddTitle;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			// Id first, then end time; swapping these reads would misalign every byte after them.
			m_titleID = MessageSerializer.Read_UInt16(reader);
			m_endTime = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Title removal, identified only by its UInt16 id.
	/// </summary>
	public class GS2U_DelTitle : BaseMessage
	{
		public const MessageType ID = (MessageType)64357;
		public ushort m_titleID;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DelTitle msg = new GS2U_DelTitle();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DelTitle;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_titleID = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Outgoing request with five UInt16 slots; it overrides only Serialize, so it is filled and
	/// written, never read back here.
	/// </summary>
	public class U2GS_ChangeTitleState : BaseMessage
	{
		public const MessageType ID = (MessageType)61023;
		public ushort m_titleSlot1;
		public ushort m_titleSlot2;
		public ushort m_titleSlot3;
		public ushort m_colorSlot;
		public ushort m_floorSlot;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ChangeTitleState;
		}

		/// <summary>
		/// Writes the three title slots, then the color slot, then the floor slot; the reading side
		/// must decode them in this order.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt16(writer, m_titleSlot1);
			MessageSerializer.Write_UInt16(writer, m_titleSlot2);
			MessageSerializer.Write_UInt16(writer, m_titleSlot3);
			MessageSerializer.Write_UInt16(writer, m_colorSlot);
			MessageSerializer.Write_UInt16(writer, m_floorSlot);

			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Outgoing request whose payload is a single UInt16 id.
	/// </summary>
	public class U2GS_ChangeLimiteTitleState : BaseMessage
	{
		public const MessageType ID = (MessageType)64069;
		public ushort m_titleID;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ChangeLimiteTitleState;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt16(writer, m_titleID);

			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Per-activity daily counter; both fields are bytes, so the id and the count each range from 0
	/// to 255.
	/// </summary>
	public class DailyActiveInfo : SerializeAble
	{
		public byte m_dailyID;
		public byte m_curTimes;

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_Byte(writer, m_dailyID);
			MessageSerializer.Write_Byte(writer, m_curTimes);

			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_dailyID = MessageSerializer.Read_Byte(reader);
			m_curTimes = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Initial daily-activity snapshot: a list of DailyActiveInfo records followed by a list of
	/// UInt16 award entries.
	/// </summary>
	public class GS2U_InitDailyActiveInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)60581;
		public List<DailyActiveInfo> m_dailyActiveInfoList;
		public List<ushort> m_receivedAwardList;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_InitDailyActiveInfo msg = new GS2U_InitDailyActiveInfo();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_InitDailyActiveInfo;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			// The record list is read before the UInt16 list because the second list starts where
			// the first ends.
			m_dailyActiveInfoList = MessageSerializer.ReadList_DailyActiveInfo(reader);
			m_receivedAwardList = MessageSerializer.ReadList_UInt16(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	public class GS2U_UpdateDailyActiveInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)6880;
		/// <summary>
		/// One record, read through Read_DailyActiveInfo rather than a list helper.
		/// </summary>
		public DailyActiveInfo m_dailyActiveInfo;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_UpdateDailyActiveInfo msg = new GS2U_UpdateDailyActiveInfo();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_UpdateDailyActiveInfo;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_dailyActiveInfo = MessageSerializer.Read_DailyActiveInfo(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Outgoing award claim carrying a single UInt16 value.
	/// </summary>
	public class U2GS_ReceiveDailyActiveAward : BaseMessage
	{
		public const MessageType ID = (MessageType)60891;
		public ushort m_dailyActivityValue;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ReceiveDailyActiveAward;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt16(writer, m_dailyActivityValue);

			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Reply carrying one UInt16 value in the same form as the outgoing claim.
	/// </summary>
	public class GS2U_ReceiveDailyActiveAwardResult : BaseMessage
	{
		public const MessageType ID = (MessageType)46506;
		public ushort m_dailyActivityValue;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ReceiveDailyActiveAwardResult msg = new GS2U_ReceiveDailyActiveAwardResult();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ReceiveDailyActiveAwardResult;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_dailyActivityValue = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Request with no fields; Serialize writes nothing, so it returns 0 and the body is empty.
	/// </summary>
	public class U2GS_RequestJoinHDBattle : BaseMessage
	{
		public const MessageType ID = (MessageType)27415;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestJoinHDBattle;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;


			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Another empty-body request; the message type alone carries the meaning.
	/// </summary>
	public class U2GS_RequestQueueNumber : BaseMessage
	{
		public const MessageType ID = (MessageType)37889;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestQueueNumber;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;


			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Queue status: a UInt32 number followed by two boolean flags.
	/// </summary>
	public class GS2U_QueueNumber : BaseMessage
	{
		public const MessageType ID = (MessageType)64834;
		public uint m_queueNumber;
		public bool m_isStart;
		public bool m_isIMApply;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_QueueNumber msg = new GS2U_QueueNumber();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_QueueNumber;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			// Number first, then m_isStart, then m_isIMApply; the flags are read in declaration
			// order.
			m_queueNumber = MessageSerializer.Read_UInt32(reader);
			m_isStart = MessageSerializer.Read_Boolean(reader);
			m_isIMApply = MessageSerializer.Read_Boolean(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Empty-body request; Serialize returns 0.
	/// </summary>
	public class U2GS_CancelApply : BaseMessage
	{
		public const MessageType ID = (MessageType)474;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_CancelApply;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;


			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Incoming message with no payload; only its arrival carries meaning.
	/// </summary>
	public class GS2U_JoinHDBattle : BaseMessage
	{
		public const MessageType ID = (MessageType)55946;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_JoinHDBattle msg = new GS2U_JoinHDBattle();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_JoinHDBattle;
		}

		/// <summary>
		/// With no reads between the two position checks, the result is always 0.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;


			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// m_surplusTime is a signed 16-bit value, so it can be negative and tops out at 32767.
	/// </summary>
	public class GS2U_HDBattleOpenSurplusTime : BaseMessage
	{
		public const MessageType ID = (MessageType)35345;
		public short m_surplusTime;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_HDBattleOpenSurplusTime msg = new GS2U_HDBattleOpenSurplusTime();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_HDBattleOpenSurplusTime;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_surplusTime = MessageSerializer.Read_Int16(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Seven UInt32 counters read back to back in declaration order; being unsigned, none of them
	/// can be negative.
	/// </summary>
	public class GS2U_KillPlayerNumber : BaseMessage
	{
		public const MessageType ID = (MessageType)22196;
		public uint m_sortNumber;
		public uint m_killNumber;
		public uint m_lxKillNumber;
		public uint m_needKill;
		public uint m_remainSecond;
		public uint m_gatherNumber;
		public uint m_needGatherNumber;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_KillPlayerNumber msg = new GS2U_KillPlayerNumber();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_KillPlayerNumber;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_sortNumber = MessageSerializer.Read_UInt32(reader);
			m_killNumber = MessageSerializer.Read_UInt32(reader);
			m_lxKillNumber = MessageSerializer.Read_UInt32(reader);
			m_needKill = MessageSerializer.Read_UInt32(reader);
			m_remainSecond = MessageSerializer.Read_UInt32(reader);
			m_gatherNumber = MessageSerializer.Read_UInt32(reader);
			m_needGatherNumber = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Single gather id as a UInt32.
	/// </summary>
	public class GS2U_HDGatherSuccess : BaseMessage
	{
		public const MessageType ID = (MessageType)28188;
		public uint m_gatherID;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_HDGatherSuccess msg = new GS2U_HDGatherSuccess();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_HDGatherSuccess;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_gatherID = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Ranking row; the defaults of 0 and an empty name mean that a row not yet read still has
	/// non-null text.
	/// </summary>
	public class KillRank : SerializeAble
	{
		public uint m_sortNumber = 0;
		public uint m_killNumber = 0;
		public string m_playerName = string.Empty;

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt32(writer, m_sortNumber);
			MessageSerializer.Write_UInt32(writer, m_killNumber);
			// The name goes after both counters, and Deserialize reads it back in the same
			// position.
			MessageSerializer.Write_String(writer, m_playerName);

			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_sortNumber = MessageSerializer.Read_UInt32(reader);
			m_killNumber = MessageSerializer.Read_UInt32(reader);
			m_playerName = MessageSerializer.Read_String(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Empty-body request; Serialize returns 0.
	/// </summary>
	public class U2GS_KillRank : BaseMessage
	{
		public const MessageType ID = (MessageType)16112;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_KillRank;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;


			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Ranking reply made of one list of KillRank rows; m_rank stays null until Deserialize runs.
	/// </summary>
	public class GS2U_KillRank : BaseMessage
	{
		public const MessageType ID = (MessageType)9310;
		public List<KillRank> m_rank;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_KillRank msg = new GS2U_KillRank();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_KillRank;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_rank = MessageSerializer.ReadList_KillRank(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Unlike GS2U_HDBattleOpenSurplusTime, the remaining time here is a signed 32-bit value read
	/// with Read_Int32.
	/// </summary>
	public class GS2U_ACCityMonsterSurplusTime : BaseMessage
	{
		public const MessageType ID = (MessageType)49114;
		public int m_surplusTime;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ACCityMonsterSurplusTime msg = new GS2U_ACCityMonsterSurplusTime();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ACCityMonsterSurplusTime;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_surplusTime = MessageSerializer.Read_Int32(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// m_isOpen starts false, so a message not yet deserialized reports closed; the flag is read
	/// before the map id.
	/// </summary>
	public class GS2U_Goblin_Open_State : BaseMessage
	{
		public const MessageType ID = (MessageType)3340;
		public bool m_isOpen = false;
		public uint m_mapID;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_Goblin_Open_State msg = new GS2U_Goblin_Open_State();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_Goblin_Open_State;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_isOpen = MessageSerializer.Read_Boolean(reader);
			m_mapID = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Activity phase update: a UInt16 activity id, a UInt32 map id, then a signed 16-bit phase.
	/// </summary>
	public class GS2U_ActivityState : BaseMessage
	{
		public const MessageType ID = (MessageType)62178;
		public ushort m_activityID;
		public uint m_mapID;
		public short m_phase;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ActivityState msg = new GS2U_ActivityState();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ActivityState;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_activityID = MessageSerializer.Read_UInt16(reader);
			m_mapID = MessageSerializer.Read_UInt32(reader);
			m_phase = MessageSerializer.Read_Int16(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Outgoing query sending the same activity id and map id pair that
	/// GS2U_AttackerDefenderQuotaNumberAck reads as its first two fields.
	/// </summary>
	public class U2GS_AttackDefenderQuotaNumber : BaseMessage
	{
		public const MessageType ID = (MessageType)32440;
		public ushort m_activityID;
		public uint m_mapID;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_AttackDefenderQuotaNumber;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt16(writer, m_activityID);
			MessageSerializer.Write_UInt32(writer, m_mapID);

			return (int)(writer.BaseStream.Position - position);
		}
	}

	public class GS2U_AttackerDefenderQuotaNumberAck : BaseMessage
	{
		public const MessageType ID = (MessageType)17236;
		public ushort m_activityID;
		public uint m_mapID;
		public ushort m_acctackerQuotaNum;
		public ushort m_defenderQuotaNum;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_AttackerDefenderQuotaNumberAck msg = new GS2U_AttackerDefenderQuotaNumberAck();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AttackerDefenderQuotaNumberAck;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_activityID = MessageSerializer.Read_UInt16(reader);
			m_mapID = MessageSerializer.Read_UInt32(reader);
			// The two quota counts follow the id pair, attacker before defender.
			m_acctackerQuotaNum = MessageSerializer.Read_UInt16(reader);
			m_defenderQuotaNum = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Outgoing request with the same UInt16-then-UInt32 layout as the quota query.
	/// </summary>
	public class U2GS_RequestInActivity : BaseMessage
	{
		public const MessageType ID = (MessageType)10617;
		public ushort m_activityID;
		public uint m_mapID;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestInActivity;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt16(writer, m_activityID);
			MessageSerializer.Write_UInt32(writer, m_mapID);

			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Incoming message with no payload; Deserialize returns 0.
	/// </summary>
	public class GS2U_ActivityEnd : BaseMessage
	{
		public const MessageType ID = (MessageType)53764;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ActivityEnd msg = new GS2U_ActivityEnd();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ActivityEnd;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;


			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Empty-body request; Serialize returns 0.
	/// </summary>
	public class U2GS_RequestMarrorInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)25482;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestMarrorInfo;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;


			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Player summary whose wire order differs from its field order: the nickname string comes
	/// first, then level, then force.
	/// </summary>
	public class GS2U_MarrorInfoAck : BaseMessage
	{
		public const MessageType ID = (MessageType)10464;
		public ushort m_playerLevel = 0;
		public uint m_playerForce = 0;
		public string m_nickName = string.Empty;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_MarrorInfoAck msg = new GS2U_MarrorInfoAck();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_MarrorInfoAck;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			// The sender must put the string first; reading in declaration order instead would
			// take name bytes as the level.
			m_nickName = MessageSerializer.Read_String(reader);
			m_playerLevel = MessageSerializer.Read_UInt16(reader);
			m_playerForce = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Empty-body request; Serialize returns 0.
	/// </summary>
	public class U2GS_GiveMarrorFlower : BaseMessage
	{
		public const MessageType ID = (MessageType)24589;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_GiveMarrorFlower;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;


			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Boss record pairing a UInt32 map id with a UInt64 refresh time.
	/// </summary>
	public class WildBossInfo : SerializeAble
	{
		public uint m_mapID;
		public ulong m_refreshTime;

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt32(writer, m_mapID);
			MessageSerializer.Write_UInt64(writer, m_refreshTime);

			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_mapID = MessageSerializer.Read_UInt32(reader);
			m_refreshTime = MessageSerializer.Read_UInt64(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Initial boss list; m_infos stays null until Deserialize assigns the result of
	/// ReadList_WildBossInfo.
	/// </summary>
	public class GS2U_InitWildBossInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)29701;
		public List<WildBossInfo> m_infos;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_InitWildBossInfo msg = new GS2U_InitWildBossInfo();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_InitWildBossInfo;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_infos = MessageSerializer.ReadList_WildBossInfo(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Target notice: a UInt32 code, a name string, then a visibility flag; m_name defaults to
	/// empty, so it is not null before reading.
	/// </summary>
	public class GS2U_NoticeWildBossTarget : BaseMessage
	{
		public const MessageType ID = (MessageType)49672;
		public uint m_targetCode;
		public string m_name = string.Empty;
		public bool m_isShow;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_NoticeWildBossTarget msg = new GS2U_NoticeWildBossTarget();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_NoticeWildBossTarget;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_targetCode = MessageSerializer.Read_UInt32(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_isShow = MessageSerializer.Read_Boolean(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Carries one WildBossInfo read through Read_WildBossInfo, with the same layout as a list
	/// element.
	/// </summary>
	public class GS2U_NoticeWildBossDead : BaseMessage
	{
		public const MessageType ID = (MessageType)44223;
		public WildBossInfo m_info;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_NoticeWildBossDead msg = new GS2U_NoticeWildBossDead();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_NoticeWildBossDead;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_info = MessageSerializer.Read_WildBossInfo(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	//----------------------------------------- 运营活动 start-------------------------------------------

	public class OperateActExchangeRequire : SerializeAble
	{
		/// <summary>
		/// Exchange requirement made of a UInt16 item id and a UInt16 count, so a single
		/// requirement tops out at 65535 items.
		/// </summary>
		public ushort m_itemID;
		public ushort m_itemNum;

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt16(writer, m_itemID);
			MessageSerializer.Write_UInt16(writer, m_itemNum);

			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_itemID = MessageSerializer.Read_UInt16(reader);
			m_itemNum = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Exchange offer whose wire order differs from its declarations: the requirement list is
	/// declared early but read last, after the three strings.
	/// </summary>
	public class GS2U_OperateAct_Exchange : BaseMessage
	{
		public const MessageType ID = (MessageType)23160;
		public uint m_exchangeID;
		public byte m_exchangeType;
		public byte m_roleExchangedNum;
		public byte m_roleMaxExchangeNum;
		public ushort m_exchangeArg;
		public ushort m_exchangeNum;
		public uint m_startTime;
		public uint m_endTime;
		public List<OperateActExchangeRequire> m_requireList;
		public string m_name = string.Empty;
		public string m_title = string.Empty;
		public string m_content = string.Empty;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_OperateAct_Exchange msg = new GS2U_OperateAct_Exchange();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_OperateAct_Exchange;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_exchangeID = MessageSerializer.Read_UInt32(reader);
			// Three one-byte fields follow the UInt32 id: type, number already exchanged, and the
			// per-role maximum.
			m_exchangeType = MessageSerializer.Read_Byte(reader);
			m_roleExchangedNum = MessageSerializer.Read_Byte(reader);
			m_roleMaxExchangeNum = MessageSerializer.Read_Byte(reader);

			m_exchangeArg = MessageSerializer.Read_UInt16(reader);
			m_exchangeNum = MessageSerializer.Read_UInt16(reader);

			m_startTime = MessageSerializer.Read_UInt32(reader);
			m_endTime = MessageSerializer.Read_UInt32(reader);

			// The name, title and content strings come after the two UInt32 times.
			m_name = MessageSerializer.Read_String(reader);
			m_title = MessageSerializer.Read_String(reader);
			m_content = MessageSerializer.Read_String(reader);

			// Read last; moving this above the strings would make the list reader consume string
			// bytes.
			m_requireList = MessageSerializer.ReadList_OperateActExchangeRequire(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Empty-body refresh request; Serialize returns 0.
	/// </summary>
	public class U2GS_OperateExchangeRefresh : BaseMessage
	{
		public const MessageType ID = (MessageType)27754;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_OperateExchangeRefresh;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;


			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Outgoing exchange request carrying only the UInt32 exchange id.
	/// </summary>
	public class U2GS_OperateExchange : BaseMessage
	{
		public const MessageType ID = (MessageType)9105;
		public uint m_exchangeID;

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_OperateExchange;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt32(writer, m_exchangeID);

			return (int)(writer.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Acknowledgement returning a UInt32 exchange id, the same type the request sends.
	/// </summary>
	public class GS2U_OperateExchangeAck : BaseMessage
	{
		public const MessageType ID = (MessageType)15234;
		public uint m_exchangeID;

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_OperateExchangeAck msg = new GS2U_OperateExchangeAck();
			msg.Deserialize(s);
			return msg;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_OperateExchangeAck;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_exchangeID = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Question record with a UInt32 id and a list of byte answers; m_answers stays null until
	/// Deserialize runs or a caller assigns it.
	/// </summary>
	public class Question : SerializeAble
	{
		public uint m_questionID;
		public List<byte> m_answers;

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;

			MessageSerializer.Write_UInt32(writer, m_questionID);
			// The answer list is written after the id through WriteList_Byte, and Deserialize
			// reads it back with ReadList_Byte in the same position.
			MessageSerializer.WriteList_Byte(writer, m_answers);

			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;

			m_questionID = MessageSerializer.Read_UInt32(reader);
			m_answers = MessageSerializer.ReadList_Byte(reader);

			return (int)(reader.BaseStream.Position - position);
		}
	}
}
