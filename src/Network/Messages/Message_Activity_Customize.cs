/*
 * Defines the binary wire messages for several activities: a question-and-answer round, escort
 * runs, the Darkness mode with camps and rankings, and charge-or-use gift lists. Classes prefixed
 * GS2U_ are built from a BinaryReader through a static Create factory that makes an instance and
 * calls Deserialize. Classes prefixed U2GS_ only write themselves through Serialize. Nested
 * records derived from SerializeAble both write and read, and appear inside messages as single
 * values or lists through MessageSerializer helpers. Every Serialize and Deserialize returns the
 * bytes handled as the change in BaseStream.Position, and fields go on the wire in one fixed order
 * that both sides must share exactly.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// Server message carrying a start time, a byte count and a question list, read back to back in
	/// that order. Changing the order here misreads every field that follows the change.
	/// </summary>
	public class GS2U_AnswerQuestion : BaseMessage
	{
		/// <summary>
		/// Holds the same MessageType that GetId returns; the two must be kept equal if the message
		/// type changes.
		/// </summary>
		public const MessageType ID = MessageType.MSG_GS2U_AnswerQuestion;

		/// <summary>
		/// A UInt64 stored exactly as received; this class does no unit conversion on it.
		/// </summary>
		public ulong m_startTime;

		public byte m_answerNum;

		public List<Question> m_questionList;

		public GS2U_AnswerQuestion()
		{
		}

		/// <summary>
		/// Factory that builds the message from an incoming reader. It discards the byte count
		/// Deserialize returns, so a caller that needs to know how far the stream moved must check
		/// the reader's position itself.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_AnswerQuestion gS2U_AnswerQuestion = new GS2U_AnswerQuestion();
			gS2U_AnswerQuestion.Deserialize(s);
			return gS2U_AnswerQuestion;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AnswerQuestion;
		}

		/// <summary>
		/// Returns the bytes consumed. For example, if the stream is at 20 on entry and at 35 after
		/// the list, the result is 15. If any read throws, the exception leaves this method and
		/// later fields keep their previous values.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_startTime = MessageSerializer.Read_UInt64(reader);
			this.m_answerNum = MessageSerializer.Read_Byte(reader);
			// The list is read last, so its encoding follows the two fixed-size fields on the
			// wire.
			this.m_questionList = MessageSerializer.ReadList_Question(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Client message holding a question ID and an answer byte. It only writes, so it has neither a
	/// Create factory nor a Deserialize override.
	/// </summary>
	public class U2GS_PlayerAnswerQuestion : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_PlayerAnswerQuestion;

		public uint m_questionID;

		public byte m_answers;

		public U2GS_PlayerAnswerQuestion()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_PlayerAnswerQuestion;
		}

		/// <summary>
		/// Writes the ID before the answer byte, and the receiving side must take them in that
		/// order. The result is the position difference; for example, 100 before and 105 after
		/// gives 5.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, this.m_questionID);
			MessageSerializer.Write_Byte(writer, this.m_answers);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Reply message made of a signed Int32 result followed by a byte stored in m_trueAnswer.
	/// </summary>
	public class GS2U_PlayerAnswerResult : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_PlayerAnswerResult;

		public int m_result;

		public byte m_trueAnswer;

		public GS2U_PlayerAnswerResult()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_PlayerAnswerResult gS2U_PlayerAnswerResult = new GS2U_PlayerAnswerResult();
			gS2U_PlayerAnswerResult.Deserialize(s);
			return gS2U_PlayerAnswerResult;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_PlayerAnswerResult;
		}

		/// <summary>
		/// Reads the Int32 before the byte; swapping the two calls would misread both values.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_result = MessageSerializer.Read_Int32(reader);
			this.m_trueAnswer = MessageSerializer.Read_Byte(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Three UInt32 counters read in the order m_trueNum, m_totalExp, m_totalCoin; each is
	/// unsigned, so none can carry a negative value.
	/// </summary>
	public class GS2U_PlayerAnswerInfo : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_PlayerAnswerInfo;

		public uint m_trueNum;

		public uint m_totalExp;

		public uint m_totalCoin;

		public GS2U_PlayerAnswerInfo()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_PlayerAnswerInfo gS2U_PlayerAnswerInfo = new GS2U_PlayerAnswerInfo();
			gS2U_PlayerAnswerInfo.Deserialize(s);
			return gS2U_PlayerAnswerInfo;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_PlayerAnswerInfo;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_trueNum = MessageSerializer.Read_UInt32(reader);
			this.m_totalExp = MessageSerializer.Read_UInt32(reader);
			this.m_totalCoin = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// The whole payload is one string list read by a single ReadList_String call.
	/// </summary>
	public class GS2U_AnswerFirstAndLuckyPlayer : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_AnswerFirstAndLuckyPlayer;

		public List<string> m_playerName;

		public GS2U_AnswerFirstAndLuckyPlayer()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_AnswerFirstAndLuckyPlayer gS2U_AnswerFirstAndLuckyPlayer = new GS2U_AnswerFirstAndLuckyPlayer();
			gS2U_AnswerFirstAndLuckyPlayer.Deserialize(s);
			return gS2U_AnswerFirstAndLuckyPlayer;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AnswerFirstAndLuckyPlayer;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_playerName = MessageSerializer.ReadList_String(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Nested record carried inside GS2U_RobitAutoAnswer. Serialize and Deserialize walk the same
	/// two fields in the same order, so the output of one can be read back by the other.
	/// </summary>
	public class RobitAnswer : SerializeAble
	{
		public ulong m_startTime;

		public uint m_intervalTime;

		public RobitAnswer()
		{
		}

		/// <summary>
		/// Writes the 64-bit start time before the 32-bit interval; Deserialize below mirrors this
		/// order.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, this.m_startTime);
			MessageSerializer.Write_UInt32(writer, this.m_intervalTime);
			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_startTime = MessageSerializer.Read_UInt64(reader);
			this.m_intervalTime = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Payload is only a list of RobitAnswer records, produced by the ReadList_RobitAnswer helper.
	/// </summary>
	public class GS2U_RobitAutoAnswer : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_RobitAutoAnswer;

		public List<RobitAnswer> m_answerList;

		public GS2U_RobitAutoAnswer()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_RobitAutoAnswer gS2U_RobitAutoAnswer = new GS2U_RobitAutoAnswer();
			gS2U_RobitAutoAnswer.Deserialize(s);
			return gS2U_RobitAutoAnswer;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_RobitAutoAnswer;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_answerList = MessageSerializer.ReadList_RobitAnswer(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Request with an empty body: the message type alone carries the meaning.
	/// </summary>
	public class U2GS_RequestEscortSolo : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestEscortSolo;

		public U2GS_RequestEscortSolo()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestEscortSolo;
		}

		/// <summary>
		/// Nothing is written, so the position does not move and the method returns 0.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Same empty-body shape as U2GS_RequestEscortSolo; only the MessageType differs.
	/// </summary>
	public class U2GS_RequestEscortTeam : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestEscortTeam;

		public U2GS_RequestEscortTeam()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestEscortTeam;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Escort request whose single field is a UInt16, the same type as EscortTeam.m_sequenceNumber.
	/// </summary>
	public class U2GS_RequestEscortRob : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestEscortRob;

		public ushort m_sequenceNumber;

		public U2GS_RequestEscortRob()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestEscortRob;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, this.m_sequenceNumber);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Carries one UInt16 escort type, the same type as the first field of GS2U_EscortResult.
	/// </summary>
	public class GS2U_CurEscortType : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_CurEscortType;

		public ushort m_escortType;

		public GS2U_CurEscortType()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CurEscortType gS2U_CurEscortType = new GS2U_CurEscortType();
			gS2U_CurEscortType.Deserialize(s);
			return gS2U_CurEscortType;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_CurEscortType;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_escortType = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Empty-body request whose Serialize writes nothing and returns 0.
	/// </summary>
	public class U2GS_RequestEscortList : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestEscortList;

		public U2GS_RequestEscortList()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestEscortList;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Nested record laid out as a UInt64 ID, a string name, then three UInt16 counters. m_roleName
	/// starts as string.Empty, so a freshly built instance writes an empty name rather than passing
	/// null to Write_String.
	/// </summary>
	public class EscortTeam : SerializeAble
	{
		public ulong m_roleID;

		public string m_roleName = string.Empty;

		public ushort m_sequenceNumber;

		public ushort m_cur_RobNumber;

		public ushort m_max_RobNumber;

		public EscortTeam()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, this.m_roleID);
			MessageSerializer.Write_String(writer, this.m_roleName);
			MessageSerializer.Write_UInt16(writer, this.m_sequenceNumber);
			MessageSerializer.Write_UInt16(writer, this.m_cur_RobNumber);
			MessageSerializer.Write_UInt16(writer, this.m_max_RobNumber);
			return (int)(writer.BaseStream.Position - position);
		}

		/// <summary>
		/// Mirror of Serialize. The string sits between fixed-size fields, so its encoded length
		/// decides where the three counters begin.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_roleID = MessageSerializer.Read_UInt64(reader);
			this.m_roleName = MessageSerializer.Read_String(reader);
			this.m_sequenceNumber = MessageSerializer.Read_UInt16(reader);
			this.m_cur_RobNumber = MessageSerializer.Read_UInt16(reader);
			this.m_max_RobNumber = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Payload is only the EscortTeam list, so the count Deserialize returns is the size of that
	/// list's encoding.
	/// </summary>
	public class GS2U_ReturnEscortList : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_ReturnEscortList;

		public List<EscortTeam> m_etlist;

		public GS2U_ReturnEscortList()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ReturnEscortList gS2U_ReturnEscortList = new GS2U_ReturnEscortList();
			gS2U_ReturnEscortList.Deserialize(s);
			return gS2U_ReturnEscortList;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ReturnEscortList;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_etlist = MessageSerializer.ReadList_EscortTeam(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Server message with an empty body. Unlike the other GS2U_ classes in this file, it also
	/// overrides Serialize; both of its methods return 0 because neither touches the stream.
	/// </summary>
	public class GS2U_TriggerEvent : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_TriggerEvent;

		public GS2U_TriggerEvent()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_TriggerEvent gS2U_TriggerEvent = new GS2U_TriggerEvent();
			gS2U_TriggerEvent.Deserialize(s);
			return gS2U_TriggerEvent;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TriggerEvent;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Carries a single UInt16 event ID.
	/// </summary>
	public class GS2U_TriggerEventResult : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_TriggerEventResult;

		public ushort m_eventID;

		public GS2U_TriggerEventResult()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_TriggerEventResult gS2U_TriggerEventResult = new GS2U_TriggerEventResult();
			gS2U_TriggerEventResult.Deserialize(s);
			return gS2U_TriggerEventResult;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TriggerEventResult;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_eventID = MessageSerializer.Read_UInt16(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Reward record made of a byte type followed by two UInt32 amounts, in the same order in both
	/// directions.
	/// </summary>
	public class EscortResultReward : SerializeAble
	{
		public byte m_moneyType;

		public uint m_money;

		public uint m_perValue;

		public EscortResultReward()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_moneyType);
			MessageSerializer.Write_UInt32(writer, this.m_money);
			MessageSerializer.Write_UInt32(writer, this.m_perValue);
			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_moneyType = MessageSerializer.Read_Byte(reader);
			this.m_money = MessageSerializer.Read_UInt32(reader);
			this.m_perValue = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// On the wire the name comes first and the Int64 amount second, the reverse of the field
	/// declaration order. Keep Serialize and Deserialize in step with each other, not with the
	/// field list.
	/// </summary>
	public class EscortPlunderMoney : SerializeAble
	{
		public long m_plunderMoney;

		public string m_roleName = string.Empty;

		public EscortPlunderMoney()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_String(writer, this.m_roleName);
			MessageSerializer.Write_Int64(writer, this.m_plunderMoney);
			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_roleName = MessageSerializer.Read_String(reader);
			this.m_plunderMoney = MessageSerializer.Read_Int64(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Reads three fixed fields and then two lists back to back. The rewards list must be fully
	/// consumed before the plunder list starts, so each list helper has to read exactly its own
	/// list.
	/// </summary>
	public class GS2U_EscortResult : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_EscortResult;

		public ushort m_escortType;

		public byte m_endReason;

		public bool m_isSuccess;

		public List<EscortResultReward> m_rewards;

		public List<EscortPlunderMoney> m_plunder;

		public GS2U_EscortResult()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_EscortResult gS2U_EscortResult = new GS2U_EscortResult();
			gS2U_EscortResult.Deserialize(s);
			return gS2U_EscortResult;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_EscortResult;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_escortType = MessageSerializer.Read_UInt16(reader);
			this.m_endReason = MessageSerializer.Read_Byte(reader);
			this.m_isSuccess = MessageSerializer.Read_Boolean(reader);
			this.m_rewards = MessageSerializer.ReadList_EscortResultReward(reader);
			this.m_plunder = MessageSerializer.ReadList_EscortPlunderMoney(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	public class U2GS_RequestDarknessInfo : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestDarknessInfo;

		public U2GS_RequestDarknessInfo()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestDarknessInfo;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Nested record holding one UInt32 remaining-time value. It is read inside GS2U_DarknessInfo
	/// and GS2U_DarknessState through Read_DarknessState.
	/// </summary>
	public class DarknessState : SerializeAble
	{
		public uint m_remainTime;

		public DarknessState()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, this.m_remainTime);
			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_remainTime = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}

    /// <summary>
    /// Starts with a DarknessState record, then a byte and a signed Int32. Because the nested
    /// record comes first, its encoded size decides where m_buyMoneyType begins.
    /// </summary>
    public class GS2U_DarknessInfo : BaseMessage
    {
        public const MessageType ID = MessageType.MSG_GS2U_DarknessInfo;

        public DarknessState m_state;

        public byte m_buyMoneyType;

        public int m_buyMoney;

        public GS2U_DarknessInfo()
        {
        }

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_DarknessInfo gS2U_DarknessInfo = new GS2U_DarknessInfo();
            gS2U_DarknessInfo.Deserialize(s);
            return gS2U_DarknessInfo;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_DarknessInfo;
        }

        public override int Deserialize(BinaryReader reader)
        {
            long position = reader.BaseStream.Position;
            this.m_state = MessageSerializer.Read_DarknessState(reader);
            this.m_buyMoneyType = MessageSerializer.Read_Byte(reader);
            this.m_buyMoney = MessageSerializer.Read_Int32(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }
    /// <summary>
    /// Body is only a DarknessState, the same record that opens GS2U_DarknessInfo.
    /// </summary>
    public class GS2U_DarknessState : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_DarknessState;

		public DarknessState m_state;

		public GS2U_DarknessState()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DarknessState gS2U_DarknessState = new GS2U_DarknessState();
			gS2U_DarknessState.Deserialize(s);
			return gS2U_DarknessState;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DarknessState;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_state = MessageSerializer.Read_DarknessState(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Empty-body request; Serialize returns 0.
	/// </summary>
	public class U2GS_RequestEntrance : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestEntrance;

		public U2GS_RequestEntrance()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestEntrance;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Carries a list of bytes. Its items and U2GS_RequestEnterDarkness.m_entrance are both single
	/// bytes.
	/// </summary>
	public class GS2U_EnterDarkness : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_EnterDarkness;

		public List<byte> m_entrances;

		public GS2U_EnterDarkness()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_EnterDarkness gS2U_EnterDarkness = new GS2U_EnterDarkness();
			gS2U_EnterDarkness.Deserialize(s);
			return gS2U_EnterDarkness;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_EnterDarkness;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_entrances = MessageSerializer.ReadList_Byte(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Writes exactly one byte field and returns the position change.
	/// </summary>
	public class U2GS_RequestEnterDarkness : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestEnterDarkness;

		public byte m_entrance;

		public U2GS_RequestEnterDarkness()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestEnterDarkness;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_entrance);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Two bytes read in the order entrance, then floor.
	/// </summary>
	public class GS2U_DarknessQuenenState : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_DarknessQuenenState;

		public byte m_entrance;

		public byte m_floor;

		public GS2U_DarknessQuenenState()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DarknessQuenenState gS2U_DarknessQuenenState = new GS2U_DarknessQuenenState();
			gS2U_DarknessQuenenState.Deserialize(s);
			return gS2U_DarknessQuenenState;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DarknessQuenenState;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_entrance = MessageSerializer.Read_Byte(reader);
			this.m_floor = MessageSerializer.Read_Byte(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// The wire order is name, flag, then Int32, not the order in which the fields are declared.
	/// Deserialize alone defines the layout.
	/// </summary>
	public class GS2U_DarknessKillOrBeKill : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_DarknessKillOrBeKill;

		public bool m_isSuccess;

		public int m_changePebble;

		public string m_targetName = string.Empty;

		public GS2U_DarknessKillOrBeKill()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DarknessKillOrBeKill gS2U_DarknessKillOrBeKill = new GS2U_DarknessKillOrBeKill();
			gS2U_DarknessKillOrBeKill.Deserialize(s);
			return gS2U_DarknessKillOrBeKill;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DarknessKillOrBeKill;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_targetName = MessageSerializer.Read_String(reader);
			this.m_isSuccess = MessageSerializer.Read_Boolean(reader);
			// m_changePebble is a signed Int32, so a negative value on the wire stays negative
			// here.
			this.m_changePebble = MessageSerializer.Read_Int32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}

	/// <summary>
	/// Ranking record reused by GS2U_SelfDarkness, GS2U_SelectCamp and GS2U_DarknessRank. On the
	/// wire m_roleName comes right after m_roleID, between the ID and the level, even though it is
	/// declared last.
	/// </summary>
	public class DarknessPlayerRank : SerializeAble
	{
		public uint m_rank;

		public byte m_camp;

		public ulong m_roleID;

		public uint m_roleLevel;

		public uint m_integral;

		public byte m_mapPos;

		public string m_roleName = string.Empty;

		public DarknessPlayerRank()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, this.m_rank);
			MessageSerializer.Write_Byte(writer, this.m_camp);
			MessageSerializer.Write_UInt64(writer, this.m_roleID);
			MessageSerializer.Write_String(writer, this.m_roleName);
			MessageSerializer.Write_UInt32(writer, this.m_roleLevel);
			MessageSerializer.Write_UInt32(writer, this.m_integral);
			MessageSerializer.Write_Byte(writer, this.m_mapPos);
			return (int)(writer.BaseStream.Position - position);
		}

		/// <summary>
		/// Follows the same seven-field order as Serialize. A mismatch here would shift every later
		/// field and every later list element.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_rank = MessageSerializer.Read_UInt32(reader);
			this.m_camp = MessageSerializer.Read_Byte(reader);
			this.m_roleID = MessageSerializer.Read_UInt64(reader);
			this.m_roleName = MessageSerializer.Read_String(reader);
			this.m_roleLevel = MessageSerializer.Read_UInt32(reader);
			this.m_integral = MessageSerializer.Read_UInt32(reader);
			this.m_mapPos = MessageSerializer.Read_Byte(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Empty-body request; Serialize returns 0.
	/// </summary>
	public class U2GS_SelfDarkness : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_SelfDarkness;

		public U2GS_SelfDarkness()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_SelfDarkness;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// A byte camp followed by a UInt32 value, the same types as DarknessPlayerRank.m_camp and
	/// m_integral.
	/// </summary>
	public class GS2U_DarknessCamp : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_DarknessCamp;

		public byte m_camp;

		public uint m_integral;

		public GS2U_DarknessCamp()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DarknessCamp gS2U_DarknessCamp = new GS2U_DarknessCamp();
			gS2U_DarknessCamp.Deserialize(s);
			return gS2U_DarknessCamp;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DarknessCamp;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_camp = MessageSerializer.Read_Byte(reader);
			this.m_integral = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Opens with a full DarknessPlayerRank record, then a bool and two UInt32 values. The
	/// variable-length name inside that record sets where the trailing fields start.
	/// </summary>
	public class GS2U_SelfDarkness : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_SelfDarkness;

		public DarknessPlayerRank m_self;

		public bool m_isNeedSelectCamp;

		public uint m_bossID;

		public uint m_syFreshTime;

		public GS2U_SelfDarkness()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_SelfDarkness gS2U_SelfDarkness = new GS2U_SelfDarkness();
			gS2U_SelfDarkness.Deserialize(s);
			return gS2U_SelfDarkness;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_SelfDarkness;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_self = MessageSerializer.Read_DarknessPlayerRank(reader);
			this.m_isNeedSelectCamp = MessageSerializer.Read_Boolean(reader);
			this.m_bossID = MessageSerializer.Read_UInt32(reader);
			this.m_syFreshTime = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Empty-body request; Serialize returns 0.
	/// </summary>
	public class U2GS_OpenSelectCamp : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_OpenSelectCamp;

		public U2GS_OpenSelectCamp()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_OpenSelectCamp;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Sends one byte, the same type as the m_camp fields in the server's rank records.
	/// </summary>
	public class U2GS_SelectCamp : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_SelectCamp;

		public byte m_camp;

		public U2GS_SelectCamp()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_SelectCamp;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_camp);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Interleaves the lists and numbers in the order: list one, a UInt32, list two, a UInt32.
	/// m_cam1Num and m_cam2Num are separate values on the wire, so nothing here ties them to the
	/// list lengths.
	/// </summary>
	public class GS2U_SelectCamp : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_SelectCamp;

		public List<DarknessPlayerRank> m_camp1;

		public uint m_cam1Num;

		public List<DarknessPlayerRank> m_camp2;

		public uint m_cam2Num;

		public GS2U_SelectCamp()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_SelectCamp gS2U_SelectCamp = new GS2U_SelectCamp();
			gS2U_SelectCamp.Deserialize(s);
			return gS2U_SelectCamp;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_SelectCamp;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_camp1 = MessageSerializer.ReadList_DarknessPlayerRank(reader);
			// This UInt32 sits between the lists, so the first list must be fully consumed before
			// it is read.
			this.m_cam1Num = MessageSerializer.Read_UInt32(reader);
			this.m_camp2 = MessageSerializer.ReadList_DarknessPlayerRank(reader);
			this.m_cam2Num = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Empty-body request; Serialize returns 0.
	/// </summary>
	public class U2GS_DarknessRank : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_DarknessRank;

		public U2GS_DarknessRank()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_DarknessRank;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Holds the same two rank lists as GS2U_SelectCamp but without a UInt32 after each, so the two
	/// layouts cannot be swapped.
	/// </summary>
	public class GS2U_DarknessRank : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_DarknessRank;

		public List<DarknessPlayerRank> m_camp1;

		public List<DarknessPlayerRank> m_camp2;

		public GS2U_DarknessRank()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DarknessRank gS2U_DarknessRank = new GS2U_DarknessRank();
			gS2U_DarknessRank.Deserialize(s);
			return gS2U_DarknessRank;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_DarknessRank;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_camp1 = MessageSerializer.ReadList_DarknessPlayerRank(reader);
			this.m_camp2 = MessageSerializer.ReadList_DarknessPlayerRank(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Sends a single type byte and returns the position change.
	/// </summary>
	public class U2GS_RequestOPActivityConfList : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_RequestOPActivityConfList;

		public byte m_type;

		public U2GS_RequestOPActivityConfList()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestOPActivityConfList;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_type);
			return (int)(writer.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Rule record made of a byte ID, a UInt32 amount, the string kept in m_itemJson and a bool.
	/// The string is carried as text and is not parsed in this class.
	/// </summary>
	public class ChargeOrUseRuleInfo : SerializeAble
	{
		public byte m_ruleID;

		public uint m_diamon;

		public string m_itemJson = string.Empty;

		public bool m_hasTake;

		public ChargeOrUseRuleInfo()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_ruleID);
			MessageSerializer.Write_UInt32(writer, this.m_diamon);
			MessageSerializer.Write_String(writer, this.m_itemJson);
			MessageSerializer.Write_Boolean(writer, this.m_hasTake);
			return (int)(writer.BaseStream.Position - position);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_ruleID = MessageSerializer.Read_Byte(reader);
			this.m_diamon = MessageSerializer.Read_UInt32(reader);
			this.m_itemJson = MessageSerializer.Read_String(reader);
			this.m_hasTake = MessageSerializer.Read_Boolean(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Header fields come first (a type byte, two strings and three UInt32 values), followed by the
	/// rule list. The two strings shift the offset of everything after them.
	/// </summary>
	public class GS2U_RequestChargeOrUseListAck : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_RequestChargeOrUseListAck;

		public byte m_type;

		public string m_activityName = string.Empty;

		public string m_activityDesc = string.Empty;

		public uint m_beginTime;

		public uint m_endTime;

		public uint m_amountInTime;

		public List<ChargeOrUseRuleInfo> m_ruleInfoList;

		public GS2U_RequestChargeOrUseListAck()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_RequestChargeOrUseListAck gS2U_RequestChargeOrUseListAck = new GS2U_RequestChargeOrUseListAck();
			gS2U_RequestChargeOrUseListAck.Deserialize(s);
			return gS2U_RequestChargeOrUseListAck;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_RequestChargeOrUseListAck;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long position = reader.BaseStream.Position;
			this.m_type = MessageSerializer.Read_Byte(reader);
			this.m_activityName = MessageSerializer.Read_String(reader);
			this.m_activityDesc = MessageSerializer.Read_String(reader);
			// Both times are UInt32 values stored as received; no conversion or range check
			// happens here.
			this.m_beginTime = MessageSerializer.Read_UInt32(reader);
			this.m_endTime = MessageSerializer.Read_UInt32(reader);
			this.m_amountInTime = MessageSerializer.Read_UInt32(reader);
			this.m_ruleInfoList = MessageSerializer.ReadList_ChargeOrUseRuleInfo(reader);
			return (int)(reader.BaseStream.Position - position);
		}
	}
	/// <summary>
	/// Writes the type byte, then the rule ID byte; m_ruleID has the same byte type as
	/// ChargeOrUseRuleInfo.m_ruleID.
	/// </summary>
	public class U2GS_GetChargeOrUseGift : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_U2GS_GetChargeOrUseGift;

		public byte m_type;

		public byte m_ruleID;

		public U2GS_GetChargeOrUseGift()
		{
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_GetChargeOrUseGift;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long position = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, this.m_type);
			MessageSerializer.Write_Byte(writer, this.m_ruleID);
			return (int)(writer.BaseStream.Position - position);
		}
	}
}
