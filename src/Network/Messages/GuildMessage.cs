/*
 * Binary message classes for one game-server protocol, each built on BaseMessage or SerializeAble
 * and encoded only through MessageSerializer calls. Inbound messages are built by a static Create
 * that makes an empty instance and runs Deserialize on the reader. Outbound messages fill public
 * fields and call Serialize on a writer. The SerializeAble records carry no id and appear only
 * inside list fields of other messages, and they read and write the same layout. Every Serialize
 * and Deserialize here returns how far it moved the stream. The wire order is the order of the
 * MessageSerializer calls, not the order in which the fields are declared.
 */
using System;
using System.IO;
using Network;
using System.Collections.Generic;
namespace Network.Messages
{
	//属性-攻击速度下行
	public class GS2U_AttackSpeed : BaseMessage
	{
		/// <summary>
		/// GetId does not read this constant; it returns a named MessageType member directly, so
		/// changing one of the two leaves the other as it was.
		/// </summary>
		public const MessageType ID = (MessageType)18191;
		public uint m_code;
		public float m_speed;
		

		public GS2U_AttackSpeed()
		{
		}

		/// <summary>
		/// Inbound factory: builds a blank instance and fills it from the reader's current
		/// position. The byte count that Deserialize returns is discarded, so a caller that needs
		/// the payload length must compare stream positions itself.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_AttackSpeed obj = new GS2U_AttackSpeed();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_AttackSpeed;
		}

		public override int Deserialize(BinaryReader reader)
		{
			// Position is read before any field so that the difference at the end gives the
			// payload length. Stream.Position throws NotSupportedException on streams that cannot
			// seek, so the reader must wrap a seekable stream such as a MemoryStream.
			long start_pos = reader.BaseStream.Position;

			m_code = MessageSerializer.Read_UInt32(reader);
			m_speed = MessageSerializer.Read_Single(reader);

			// Example: if the stream starts at position 100 and stops at 108 after the two reads,
			// this returns 8. The cast to int holds only while a payload stays below int.MaxValue
			// bytes.
			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//切换PK模式
	public class U2GS_RequestChangePKMode : BaseMessage
	{
		public const MessageType ID = (MessageType)55523;
		public int m_pkMode;
		

		public U2GS_RequestChangePKMode()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestChangePKMode;
		}

		/// <summary>
		/// Writes only the payload field. No message id or length is written here, so any framing
		/// has to be added by whatever calls this method.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// m_pkMode is signed, and the matching response reads its echo with Read_Int32, so
			// both directions use the same integer type for the mode.
			MessageSerializer.Write_Int32(writer, m_pkMode);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//返回切换PK模式
	public class GS2U_ResponseChangePKMode : BaseMessage
	{
		public const MessageType ID = (MessageType)31391;
		public uint m_code;
		public int m_pkMode;
		

		public GS2U_ResponseChangePKMode()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ResponseChangePKMode obj = new GS2U_ResponseChangePKMode();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ResponseChangePKMode;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_code = MessageSerializer.Read_UInt32(reader);
			// Read after m_code, so the status field comes first on the wire even though the
			// client only sent the mode.
			m_pkMode = MessageSerializer.Read_Int32(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//告诉GS挑战
	public class U2GS_BattleLearn : BaseMessage
	{
		public const MessageType ID = (MessageType)48142;
		public uint m_code;
		

		public U2GS_BattleLearn()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_BattleLearn;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// The single uint is the whole payload; a receiver expecting a different width would
			// read past or short of this message.
			MessageSerializer.Write_UInt32(writer, m_code);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//对战仪式接受
	public class U2GS_BattleLearnAck : BaseMessage
	{
		public const MessageType ID = (MessageType)18083;
		public uint m_code;
		public byte m_result;
		

		public U2GS_BattleLearnAck()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_BattleLearnAck;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// m_code goes first and m_result follows it; the receiving side must read them in this
			// order to pair them correctly.
			MessageSerializer.Write_UInt32(writer, m_code);
			MessageSerializer.Write_Byte(writer, m_result);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//对战请求
	public class GS2U_BattleLearnRequest : BaseMessage
	{
		public const MessageType ID = (MessageType)17503;
		public uint m_code;
		/// <summary>
		/// Starts as an empty string, not null, so an instance that has not yet been deserialized
		/// can be read without a null check. Deserialize replaces it with whatever Read_String
		/// returns.
		/// </summary>
		public string m_name = String.Empty;
		

		public GS2U_BattleLearnRequest()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_BattleLearnRequest obj = new GS2U_BattleLearnRequest();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_BattleLearnRequest;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_code = MessageSerializer.Read_UInt32(reader);
			// The string comes last here, so its length is set by Read_String's own encoding, not
			// by a fixed size.
			m_name = MessageSerializer.Read_String(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//对战询问对方是否愿意
	public class GS2U_BattleLearnResult : BaseMessage
	{
		public const MessageType ID = (MessageType)26661;
		public uint m_code;
		public uint m_targetCode;
		public byte m_result;
		public string m_name = String.Empty;
		public string m_targetName = String.Empty;
		

		public GS2U_BattleLearnResult()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_BattleLearnResult obj = new GS2U_BattleLearnResult();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_BattleLearnResult;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// Wire order differs from declaration order: the two codes come first, then both
			// names, and the result byte is last even though it is declared third. Moving any of
			// these reads changes which bytes land in which field.
			m_code = MessageSerializer.Read_UInt32(reader);
			m_targetCode = MessageSerializer.Read_UInt32(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_targetName = MessageSerializer.Read_String(reader);
			m_result = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//进入战斗副本时，是否触发倒计时
	public class GS2U_IsTriggerCountDown : BaseMessage
	{
		public const MessageType ID = (MessageType)36963;
		public byte m_flag;
		public byte m_isTrigger;
		

		public GS2U_IsTriggerCountDown()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_IsTriggerCountDown obj = new GS2U_IsTriggerCountDown();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_IsTriggerCountDown;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// Two single bytes, m_flag then m_isTrigger. Each holds 0–255 by type, and this method
			// gives neither of them any further meaning.
			m_flag = MessageSerializer.Read_Byte(reader);
			m_isTrigger = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//回合制战斗初始化
	public class TurnBattleInit : SerializeAble
	{
		public ulong m_id;
		public byte m_type;
		public byte m_camp;
		public byte m_pos;
		public uint m_hp;
		



		/// <summary>
		/// Serialize and Deserialize handle the same five fields in the same order, so a record
		/// written here reads back unchanged. When adding a field, change both methods together.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt64(writer, m_id);
			MessageSerializer.Write_Byte(writer, m_type);
			MessageSerializer.Write_Byte(writer, m_camp);
			MessageSerializer.Write_Byte(writer, m_pos);
			// m_hp is unsigned in this record, while BeAttack.m_hp is a signed int written with
			// Write_Int32. The two are not interchangeable on the wire.
			MessageSerializer.Write_UInt32(writer, m_hp);

			return (int)(writer.BaseStream.Position - start_pos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_id = MessageSerializer.Read_UInt64(reader);
			m_type = MessageSerializer.Read_Byte(reader);
			m_camp = MessageSerializer.Read_Byte(reader);
			m_pos = MessageSerializer.Read_Byte(reader);
			m_hp = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}
	}
	//回合制战斗初始化数据
	public class GS2U_TrunBattleInitList : BaseMessage
	{
		public const MessageType ID = (MessageType)20153;
		/// <summary>
		/// Null until Deserialize runs. After that it holds whatever ReadList_TurnBattleInit
		/// produced, with each element in TurnBattleInit's five-field layout.
		/// </summary>
		public List<TurnBattleInit> m_il;
		

		public GS2U_TrunBattleInitList()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_TrunBattleInitList obj = new GS2U_TrunBattleInitList();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TrunBattleInitList;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// The list is the whole payload, so the number of bytes this returns depends only on
			// how many records the list encoding carries.
			m_il = MessageSerializer.ReadList_TurnBattleInit(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//回合制战斗攻击
	public class BeAttack : SerializeAble
	{
		public byte m_camp;
		public byte m_pos;
		/// <summary>
		/// Signed, unlike TurnBattleInit.m_hp, and read with Read_Int32 to match.
		/// </summary>
		public int m_hp;
		



		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_Byte(writer, m_camp);
			MessageSerializer.Write_Byte(writer, m_pos);
			MessageSerializer.Write_Int32(writer, m_hp);

			return (int)(writer.BaseStream.Position - start_pos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_camp = MessageSerializer.Read_Byte(reader);
			m_pos = MessageSerializer.Read_Byte(reader);
			m_hp = MessageSerializer.Read_Int32(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}
	}
	//回合制战斗结果
	public class TrunBattleResult : SerializeAble
	{
		public byte m_camp;
		public byte m_pos;
		public ushort m_id;
		public byte m_turn;
		/// <summary>
		/// A nested list. Each result record carries its own BeAttack entries, so one message can
		/// hold a list of lists.
		/// </summary>
		public List<BeAttack> m_bl;
		



		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_Byte(writer, m_camp);
			MessageSerializer.Write_Byte(writer, m_pos);
			MessageSerializer.Write_UInt16(writer, m_id);
			MessageSerializer.Write_Byte(writer, m_turn);
			// The BeAttack list is written after the four fixed scalars, so the record's total
			// length varies with the list length. Any field added after it would sit at a variable
			// offset.
			MessageSerializer.WriteList_BeAttack(writer, m_bl);

			return (int)(writer.BaseStream.Position - start_pos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_camp = MessageSerializer.Read_Byte(reader);
			m_pos = MessageSerializer.Read_Byte(reader);
			m_id = MessageSerializer.Read_UInt16(reader);
			m_turn = MessageSerializer.Read_Byte(reader);
			// Mirrors Serialize field for field. The nested list is read last and takes up
			// whatever length its encoding specifies.
			m_bl = MessageSerializer.ReadList_BeAttack(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}
	}
	//回合制战斗
	public class GS2U_TrunBattleResultList : BaseMessage
	{
		public const MessageType ID = (MessageType)28414;
		public List<TrunBattleResult> m_rl;
		

		public GS2U_TrunBattleResultList()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_TrunBattleResultList obj = new GS2U_TrunBattleResultList();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_TrunBattleResultList;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// Two levels of lists: each TrunBattleResult read here reads its own BeAttack list in
			// turn. Reading carries on from where the previous record ended, with no per-record
			// length, so each record must match its layout exactly for the ones after it to
			// decode.
			m_rl = MessageSerializer.ReadList_TrunBattleResult(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//确认是否挑战BOSS
	public class U2GS_RequestBattleAck : BaseMessage
	{
		public const MessageType ID = (MessageType)64584;
		public byte m_num;
		

		public U2GS_RequestBattleAck()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestBattleAck;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// A single byte, so m_num can only carry 0–255.
			MessageSerializer.Write_Byte(writer, m_num);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//返回挑战BOSS
	public class GS2U_ResponseBattleAck : BaseMessage
	{
		public const MessageType ID = (MessageType)47484;
		


		public GS2U_ResponseBattleAck()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ResponseBattleAck obj = new GS2U_ResponseBattleAck();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ResponseBattleAck;
		}

		/// <summary>
		/// No fields: nothing is read and the method returns 0. The message carries only its
		/// identity.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//退出战斗
	public class U2GS_RequestBattleEnd : BaseMessage
	{
		public const MessageType ID = (MessageType)30974;
		public byte m_type;
		

		public U2GS_RequestBattleEnd()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestBattleEnd;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_Byte(writer, m_type);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//gs2u buff信息 移除buff
	public class GS2U_BuffInfo : BaseMessage
	{
		public const MessageType ID = (MessageType)43249;
		/// <summary>
		/// m_code is a ulong here, while the attack-speed and PK-mode messages use a uint m_code.
		/// The serializer calls must match each message's own width.
		/// </summary>
		public ulong m_code;
		public ulong m_buffUID;
		public uint m_buffID;
		public uint m_skillID;
		public uint m_level;
		public byte m_flag;
		public uint m_serial;
		

		public GS2U_BuffInfo()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_BuffInfo obj = new GS2U_BuffInfo();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_BuffInfo;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// Two ulongs, three uints, one byte, then another uint. m_flag sits between m_level
			// and m_serial, so m_serial is read only after the flag byte.
			m_code = MessageSerializer.Read_UInt64(reader);
			m_buffUID = MessageSerializer.Read_UInt64(reader);
			m_buffID = MessageSerializer.Read_UInt32(reader);
			m_skillID = MessageSerializer.Read_UInt32(reader);
			m_level = MessageSerializer.Read_UInt32(reader);
			m_flag = MessageSerializer.Read_Byte(reader);
			m_serial = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//gs2u Buff hurt信息
	public class GS2U_BuffHurt : BaseMessage
	{
		public const MessageType ID = (MessageType)62410;
		public ulong m_code;
		public ulong m_buffUID;
		public uint m_buffID;
		public int m_damageHp;
		/// <summary>
		/// A byte, so m_hp_per is limited to 0–255 and is read after the signed m_damageHp.
		/// </summary>
		public byte m_hp_per;
		

		public GS2U_BuffHurt()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_BuffHurt obj = new GS2U_BuffHurt();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_BuffHurt;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_code = MessageSerializer.Read_UInt64(reader);
			m_buffUID = MessageSerializer.Read_UInt64(reader);
			m_buffID = MessageSerializer.Read_UInt32(reader);
			m_damageHp = MessageSerializer.Read_Int32(reader);
			m_hp_per = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//u2gs无视CD删除buff协议
	public class U2GS_DelBuff : BaseMessage
	{
		public const MessageType ID = (MessageType)58064;
		public ulong m_code;
		public uint m_buffID;
		

		public U2GS_DelBuff()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_DelBuff;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// The ulong m_code is written before the uint m_buffID, and the receiver must read
			// them in that order and at those widths.
			MessageSerializer.Write_UInt64(writer, m_code);
			MessageSerializer.Write_UInt32(writer, m_buffID);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//u2gs 酒会剧情
	public class U2GS_CreateCompanion : BaseMessage
	{
		public const MessageType ID = (MessageType)3702;
		

		public U2GS_CreateCompanion()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_CreateCompanion;
		}

		/// <summary>
		/// No payload: the start and end positions are the same, so this returns 0 and writes
		/// nothing.
		/// </summary>
		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//u2gs请求酒会
	public class U2GS_RequestCompanion : BaseMessage
	{
		public const MessageType ID = (MessageType)1747;
		

		public U2GS_RequestCompanion()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_RequestCompanion;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//u2gs 队伍成员信息
	public class CompanionMember : SerializeAble
	{
		public ulong m_roleid;
		public ushort m_lvl;
		public byte m_relation;
		public uint m_cur_lively;
		public uint m_max_lively;
		public uint m_all_lively;
		public ulong m_offlinetime;
		public bool m_onlineTimeEnough;
		public byte m_styleID;
		public ushort m_mapID;
		public byte m_career;
		/// <summary>
		/// Declared last but written second, straight after m_roleid. The wire position of a field
		/// comes from the Serialize and Deserialize calls, not from this declaration.
		/// </summary>
		public string m_name = String.Empty;
		



		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt64(writer, m_roleid);
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_UInt16(writer, m_lvl);
			MessageSerializer.Write_Byte(writer, m_relation);
			MessageSerializer.Write_UInt32(writer, m_cur_lively);
			MessageSerializer.Write_UInt32(writer, m_max_lively);
			MessageSerializer.Write_UInt32(writer, m_all_lively);
			MessageSerializer.Write_UInt64(writer, m_offlinetime);
			// One bool sits between the ulong m_offlinetime and the byte m_styleID. Its encoded
			// size depends on Write_Boolean and Read_Boolean agreeing.
			MessageSerializer.Write_Boolean(writer, m_onlineTimeEnough);
			MessageSerializer.Write_Byte(writer, m_styleID);
			MessageSerializer.Write_UInt16(writer, m_mapID);
			MessageSerializer.Write_Byte(writer, m_career);

			return (int)(writer.BaseStream.Position - start_pos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// Reads the twelve fields in exactly the order Serialize writes them, so a
			// CompanionMember survives a round trip unchanged.
			m_roleid = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_lvl = MessageSerializer.Read_UInt16(reader);
			m_relation = MessageSerializer.Read_Byte(reader);
			m_cur_lively = MessageSerializer.Read_UInt32(reader);
			m_max_lively = MessageSerializer.Read_UInt32(reader);
			m_all_lively = MessageSerializer.Read_UInt32(reader);
			m_offlinetime = MessageSerializer.Read_UInt64(reader);
			m_onlineTimeEnough = MessageSerializer.Read_Boolean(reader);
			m_styleID = MessageSerializer.Read_Byte(reader);
			m_mapID = MessageSerializer.Read_UInt16(reader);
			m_career = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}
	}
	//gs2u 酒会个人信息
	public class GS2U_RequestCompanion : BaseMessage
	{
		public const MessageType ID = (MessageType)17921;
		/// <summary>
		/// Null until Deserialize, then filled by ReadList_CompanionMember, with each element in
		/// the twelve-field CompanionMember layout.
		/// </summary>
		public List<CompanionMember> m_members;
		public ushort m_max_member;
		public ushort m_profileLevel;
		

		public GS2U_RequestCompanion()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_RequestCompanion obj = new GS2U_RequestCompanion();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_RequestCompanion;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// The list comes first, so the two ushort fields after it start at an offset that
			// depends on how many members were decoded and how long their names were.
			m_members = MessageSerializer.ReadList_CompanionMember(reader);
			m_max_member = MessageSerializer.Read_UInt16(reader);
			m_profileLevel = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//u2gs邀请好友
	public class U2GS_InviteFriend : BaseMessage
	{
		public const MessageType ID = (MessageType)8261;
		public ulong m_target_roleid;
		

		public U2GS_InviteFriend()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_InviteFriend;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt64(writer, m_target_roleid);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//gs2u收到好友的邀请
	public class GS2U_RecvInviteFriend : BaseMessage
	{
		public const MessageType ID = (MessageType)21357;
		public ulong m_companionID;
		public string m_name = String.Empty;
		

		public GS2U_RecvInviteFriend()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_RecvInviteFriend obj = new GS2U_RecvInviteFriend();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_RecvInviteFriend;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// The name is read before m_companionID even though it is declared after it; swapping
			// the two reads would misinterpret both values.
			m_name = MessageSerializer.Read_String(reader);
			m_companionID = MessageSerializer.Read_UInt64(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//u2gs同意邀请
	public class U2GS_AgreeInvite : BaseMessage
	{
		public const MessageType ID = (MessageType)27243;
		public ulong m_companionID;
		public bool m_isAgree;
		

		public U2GS_AgreeInvite()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_AgreeInvite;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt64(writer, m_companionID);
			// The bool follows the ulong id. Both must be set before sending, since an unset
			// m_isAgree is written as false.
			MessageSerializer.Write_Boolean(writer, m_isAgree);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//u2gs队长踢人
	public class U2GS_KickCompanion : BaseMessage
	{
		public const MessageType ID = (MessageType)1636;
		public ulong m_target_roleid;
		

		public U2GS_KickCompanion()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_KickCompanion;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt64(writer, m_target_roleid);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//u2gs离开队伍
	public class U2GS_ExitCompanion : BaseMessage
	{
		public const MessageType ID = (MessageType)65476;
		

		public U2GS_ExitCompanion()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ExitCompanion;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//u2gs 请求传送到好友身边
	public class U2GS_ToTargetFriend : BaseMessage
	{
		public const MessageType ID = (MessageType)43532;
		public ulong m_target_roleid;
		

		public U2GS_ToTargetFriend()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ToTargetFriend;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt64(writer, m_target_roleid);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//gs2u 友方位置信息
	public class GS2U_ToTargetFriendAck : BaseMessage
	{
		public const MessageType ID = (MessageType)28279;
		public uint m_mapID;
		public float m_x;
		public float m_y;
		

		public GS2U_ToTargetFriendAck()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_ToTargetFriendAck obj = new GS2U_ToTargetFriendAck();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_ToTargetFriendAck;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_mapID = MessageSerializer.Read_UInt32(reader);
			// Two floats follow the uint m_mapID. Their bytes are taken as read, with no range
			// checks.
			m_x = MessageSerializer.Read_Single(reader);
			m_y = MessageSerializer.Read_Single(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//u2gs请求好友接近自己
	public class U2GS_InviteToMe : BaseMessage
	{
		public const MessageType ID = (MessageType)9254;
		

		public U2GS_InviteToMe()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_InviteToMe;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//gs2u 有好友过来的申请
	public class GS2U_InviteFriendToMe : BaseMessage
	{
		public const MessageType ID = (MessageType)31926;
		public ulong m_inviteRoleID;
		public uint m_mapID;
		public float m_x;
		public float m_y;
		public string m_inviteName = String.Empty;
		

		public GS2U_InviteFriendToMe()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_InviteFriendToMe obj = new GS2U_InviteFriendToMe();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_InviteFriendToMe;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// Order on the wire: the ulong role id, then the variable-length name, then the map id
			// and two floats. The fields after the name therefore start at a position that depends
			// on the name's encoded length.
			m_inviteRoleID = MessageSerializer.Read_UInt64(reader);
			m_inviteName = MessageSerializer.Read_String(reader);
			m_mapID = MessageSerializer.Read_UInt32(reader);
			m_x = MessageSerializer.Read_Single(reader);
			m_y = MessageSerializer.Read_Single(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//u2gs 邀请回复
	public class U2GS_ToTargetFriendResult : BaseMessage
	{
		public const MessageType ID = (MessageType)29321;
		public ulong m_inviteRoleID;
		public bool m_comming;
		

		public U2GS_ToTargetFriendResult()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ToTargetFriendResult;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// The ulong role id, then one bool; m_comming defaults to false if the caller does not
			// set it.
			MessageSerializer.Write_UInt64(writer, m_inviteRoleID);
			MessageSerializer.Write_Boolean(writer, m_comming);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//u2gs 换姿态id(只有载具换模型用,其他无效)
	public class U2GS_ChangePoseID : BaseMessage
	{
		public const MessageType ID = (MessageType)43114;
		public ushort m_poseID;
		

		public U2GS_ChangePoseID()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_ChangePoseID;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// The pose id is a ushort, so values are limited to 0–65535 by the field type.
			MessageSerializer.Write_UInt16(writer, m_poseID);

			return (int)(writer.BaseStream.Position - start_pos);
		}


	}
	//BOSS战斗状态
	public class GS2U_BossBattleState : BaseMessage
	{
		public const MessageType ID = (MessageType)34660;
		public byte m_flag;
		public uint m_mapID;
		

		public GS2U_BossBattleState()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_BossBattleState obj = new GS2U_BossBattleState();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_BossBattleState;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// The byte m_flag comes before the uint m_mapID; reversing the reads would mix up
			// their widths.
			m_flag = MessageSerializer.Read_Byte(reader);
			m_mapID = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//CLI请求进入BOSS战斗
	public class U2GS_EnterBossBattle : BaseMessage
	{
		public const MessageType ID = (MessageType)17919;
		

		public U2GS_EnterBossBattle()
		{
		}


		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_EnterBossBattle;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// No fields to write, so this returns 0 and the message is sent with an empty payload.
			return (int)(writer.BaseStream.Position - start_pos);
		}
	}
	//GS广播或者单播伤害给HUD
	public class UpdataHurtToBoss : BaseMessage
	{
		public const MessageType ID = (MessageType)51188;
		public uint m_hurt;
		/// <summary>
		/// Has no GS2U or U2GS prefix but follows the inbound pattern: a static Create plus a
		/// Deserialize that reads a single uint.
		/// </summary>
		public UpdataHurtToBoss()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			UpdataHurtToBoss obj = new UpdataHurtToBoss();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_UpdataHurtToBoss;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_hurt = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}
	}
	//boss战排行榜信息
	public class BossRankInfo : SerializeAble
	{
		public uint m_hurt;
		public string m_name = String.Empty;
		



		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// The name is written before m_hurt, the reverse of the declaration order. Deserialize
			// below reads them in the same swapped order.
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_UInt32(writer, m_hurt);

			return (int)(writer.BaseStream.Position - start_pos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			m_name = MessageSerializer.Read_String(reader);
			m_hurt = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}
	}
	//boss战排行榜信息
	public class GS2U_BossBattleRankResult : BaseMessage
	{
		public const MessageType ID = (MessageType)11166;
		public uint m_curRankNum;
		public List<BossRankInfo> m_rankList;
		

		public GS2U_BossBattleRankResult()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_BossBattleRankResult obj = new GS2U_BossBattleRankResult();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_BossBattleRankResult;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// m_curRankNum is read as its own field, before the list. Nothing here ties it to the
			// number of entries in m_rankList.
			m_curRankNum = MessageSerializer.Read_UInt32(reader);
			m_rankList = MessageSerializer.ReadList_BossRankInfo(reader);

			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	//公会活动行会副本开启时间
	public class GS2U_SendGuildCopyOpenTime : BaseMessage
	{
		public const MessageType ID = (MessageType)1091;
		public ulong m_time;
		

		public GS2U_SendGuildCopyOpenTime()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_SendGuildCopyOpenTime obj = new GS2U_SendGuildCopyOpenTime();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_GS2U_SendGuildCopyOpenTime;
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// A single ulong is the whole payload. This method attaches no unit or epoch to it.
			m_time = MessageSerializer.Read_UInt64(reader);
			return (int)(reader.BaseStream.Position - start_pos);
		}


	}
	/// <summary>
	/// Unlike the other classes here, it has a Create factory, a Serialize and a Deserialize that
	/// all use the same single uint. The same class can therefore encode and decode this message
	/// with one layout.
	/// </summary>
	public class ActiveGuildCopy : BaseMessage
	{
		public const MessageType ID = (MessageType)35198;
		public uint m_mapID;

		public ActiveGuildCopy ()
		{
			
		}
		public static BaseMessage Create(BinaryReader s)
		{
			ActiveGuildCopy obj = new ActiveGuildCopy();
			obj.Deserialize(s);
			return obj;
		}

		public override MessageType GetId()
		{
			return MessageType.MSG_ActiveGuildCopy;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;

			// Writes only m_mapID; Deserialize below reads it back with the matching Read_UInt32,
			// so a round trip keeps the value.
			MessageSerializer.Write_UInt32 (writer , m_mapID) ;
			return (int)(writer.BaseStream.Position - start_pos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long start_pos = reader.BaseStream.Position;

			// Reads the one uint, so this returns the same byte count that Serialize produced for
			// the same value.
			m_mapID = MessageSerializer.Read_UInt32(reader);
			return (int)(reader.BaseStream.Position - start_pos);
		}

	}

	/// <summary>
	/// Outbound only, with one uint m_mapID written by Serialize; there is no Create or Deserialize
	/// to decode this message.
	/// </summary>
	public class U2GS_EnterGuildCopy : BaseMessage
	{
		public const MessageType ID = (MessageType)29950;
		public uint m_mapID;
		public U2GS_EnterGuildCopy()
		{
		}
		public override MessageType GetId()
		{
			return MessageType.MSG_U2GS_EnterGuildCopy;
		}

		public override int Serialize(BinaryWriter writer)
		{
			long start_pos = writer.BaseStream.Position;
			// The uint map id is the only field written, so the payload length is whatever
			// Write_UInt32 emits.
			MessageSerializer.Write_UInt32(writer, m_mapID);
			return (int)(writer.BaseStream.Position - start_pos);
		}
	}

}
