/*
 * Reads and writes the binary bodies of messages for session keys, login, player creation,
 * deletion and selection, recharge, daily counts, heartbeats and map loading. Classes prefixed
 * U2GS_ only override Serialize, writing their fields through MessageSerializer helpers. Classes
 * prefixed GS2U_ offer a static Create that builds an instance and fills it with Deserialize from
 * a BinaryReader. Small SerializeAble records implement both directions, and two of them are read
 * as list elements by MessageSerializer list helpers. Every Serialize and Deserialize returns the
 * bytes it moved, taken as the change in the base stream's Position, and the order of helper
 * calls, not the field declaration order, fixes the layout on the wire.
 */
using System.Collections.Generic;
using System.IO;

#region session key
/*[BEGIN-AUTO-GEN-MESSAGE]*/

namespace Network.Messages
{
	/// <summary>
	///  session key
	/// </summary>
	public class GS2U_SessionKey : BaseMessage
	{
		/// <summary>
		///  session key
		/// </summary>
		public const MessageType ID = (MessageType)40925;

		/// <summary>
		/// key
		/// </summary>
		public string m_key = string.Empty;

		/// <summary>
		/// Leaves m_key as string.Empty; Create is what fills it from a stream.
		/// </summary>
		public GS2U_SessionKey()
		{
		}

		/// <summary>
		/// Factory for incoming data: builds an empty instance and fills it from s. The byte count
		/// that Deserialize returns is discarded, so a caller that needs to know how far the stream
		/// moved must check s itself.
		/// </summary>
		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_SessionKey ret = new GS2U_SessionKey();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_SessionKey; }
		public override int Deserialize(BinaryReader reader)
		{
			// The start position is kept so the return value is the number of bytes consumed. For
			// example, a stream at 4 before the read and at 20 after it gives 16.
			long oriPos = reader.BaseStream.Position;

			// The whole body is one string, in whatever form MessageSerializer.Read_String reads.
			m_key = MessageSerializer.Read_String(reader);

			
			// The cast to int assumes the body is shorter than int.MaxValue bytes.
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	/// <summary>
	///  session key
	/// </summary>
	public class U2GS_SessionKeyAck : BaseMessage
	{
		/// <summary>
		///  session key
		/// </summary>
		public const MessageType ID = (MessageType)6238;

		/// <summary>
		/// key
		/// </summary>
		public string m_oldKey = string.Empty;

		/// <summary>
		/// new key
		/// </summary>
		public string m_newKey = string.Empty;

		/// <summary>
		/// Both keys start as string.Empty, so a key that is left unset goes out as an empty string
		/// rather than null.
		/// </summary>
		public U2GS_SessionKeyAck()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_SessionKeyAck; }
		public override int Serialize(BinaryWriter writer)
		{
			// Same position-difference scheme as the readers, applied to the writer's base stream,
			// so the result is the number of bytes this body added.
			long oriPos = writer.BaseStream.Position;

			// The old key is written before the new one, and whatever reads this body has to take
			// them in that order.
			MessageSerializer.Write_String(writer, m_oldKey);
			MessageSerializer.Write_String(writer, m_newKey);

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	public class U2GS_RequestLogin : BaseMessage
	{
		public const MessageType ID = (MessageType)56084;

		/// <summary>
		/// account ID
		/// </summary>
		public ulong m_accountID = 0;

		/// <summary>
		///  key
		/// </summary>
		public string m_key = string.Empty;

		/// <summary>
		///  version
		/// </summary>
		public int m_protocolVer = 0;

		public U2GS_RequestLogin()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_RequestLogin; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			// The wire order is account ID, key, then protocol version, which matches the
			// declaration order. Moving one of these lines changes the layout that the reading
			// side has to expect.
			MessageSerializer.Write_UInt64(writer, m_accountID);
			MessageSerializer.Write_String(writer, m_key);
			MessageSerializer.Write_Int32(writer, m_protocolVer);

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	/// <summary>
	/// Pairs a uint id with a float amount. It implements both directions, and
	/// GS2U_RequestRechargeHasGiftIDListAck reads it as a list element through
	/// MessageSerializer.ReadList_RechargeDoubleConf.
	/// </summary>
	public class RechargeDoubleConf : SerializeAble
	{
		public uint m_id = 0;
		public float m_payMoney = 0;

		public RechargeDoubleConf()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			// Serialize writes id then amount, and Deserialize below reads in the same order. If
			// only one of the two were changed, a round trip would swap or misread the values.
			MessageSerializer.Write_UInt32(writer, m_id);
			MessageSerializer.Write_Single(writer, m_payMoney);

			return (int)(writer.BaseStream.Position - oriPos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			m_id = MessageSerializer.Read_UInt32(reader);
			m_payMoney = MessageSerializer.Read_Single(reader);

			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	public class GS2U_RequestRechargeHasGiftIDListAck : BaseMessage
	{
		public const MessageType ID = (MessageType)2244;

		/// <summary>
		/// This stays null until Deserialize runs, and it then holds whatever ReadList_UInt32
		/// returns. The same applies to m_confIDList.
		/// </summary>
		public List<uint> m_takenIDList = null;

		public List<RechargeDoubleConf> m_confIDList = null;

		public GS2U_RequestRechargeHasGiftIDListAck()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_RequestRechargeHasGiftIDListAck ret = new GS2U_RequestRechargeHasGiftIDListAck();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_RequestRechargeHasGiftIDListAck; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// The two lists sit back to back on the wire. The taken-ID list must be fully consumed
			// before the RechargeDoubleConf list can begin at the right offset.
			m_takenIDList = MessageSerializer.ReadList_UInt32(reader);
			m_confIDList = MessageSerializer.ReadList_RechargeDoubleConf(reader);
			
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	public class U2GS_RequestRechargeHasGiftIDList : BaseMessage
	{
		public const MessageType ID = (MessageType)40355;
		
		public U2GS_RequestRechargeHasGiftIDList()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_RequestRechargeHasGiftIDList; }
		public override int Serialize(BinaryWriter writer)
		{
			// There are no fields, so nothing is written between the two Position reads and the
			// method returns 0. The message type alone carries the request.
			long oriPos = writer.BaseStream.Position;

		
			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	public class U2GS_RequestRecharge : BaseMessage
	{
		public const MessageType ID = (MessageType)20100;

		public string m_selrifenAccessToken = string.Empty;

		public string m_selrifenCilentID = string.Empty;

		/// <summary>
		/// 充值唯一标识
		/// </summary>
		public string m_selrifenOrderID = string.Empty;

		public string m_extArgs = string.Empty;

		public U2GS_RequestRecharge()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_RequestRecharge; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			// Four strings are written in declaration order: access token, client ID, order ID and
			// extra args. Each starts as string.Empty, so any field left unset is sent as an empty
			// string.
			MessageSerializer.Write_String(writer, m_selrifenAccessToken);
			MessageSerializer.Write_String(writer, m_selrifenCilentID);
			MessageSerializer.Write_String(writer, m_selrifenOrderID);
			MessageSerializer.Write_String(writer, m_extArgs);

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	public class GS2U_RequestRechargeAck : BaseMessage
	{
		public const MessageType ID = (MessageType)39891;

		/// <summary>
		/// 充值金额
		/// </summary>
		public float m_moneyNun = 0;

		/// <summary>
		/// 充值唯一标识
		/// </summary>
		public string m_selrifenOrderID = string.Empty;

		public GS2U_RequestRechargeAck()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_RequestRechargeAck ret = new GS2U_RequestRechargeAck();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_RequestRechargeAck; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// The order ID is read before the amount, even though m_moneyNun is declared first.
			// Swapping these two lines would misread both fields.
			m_selrifenOrderID = MessageSerializer.Read_String(reader);
			m_moneyNun = MessageSerializer.Read_Single(reader);

			return (int)(reader.BaseStream.Position - oriPos);
		}
	}

    public class U2GS_SelPlayerEnterGame : BaseMessage
    {
        public const MessageType ID = (MessageType)56497;

        /// <summary>
        /// ID
        /// </summary>
        public ulong m_roleID = 0;

        public U2GS_SelPlayerEnterGame()
        {
        }

        

        public override MessageType GetId() { return MessageType.MSG_U2GS_SelPlayerEnterGame; }
        public override int Serialize(BinaryWriter writer)
        {
            long oriPos = writer.BaseStream.Position;

            MessageSerializer.Write_UInt64(writer, m_roleID);

            return (int)(writer.BaseStream.Position - oriPos);
        }
    }
    /// <summary>
    /// Three uint values, written and read in the same order: type, id, value. This is the element
    /// type of the list in GS2U_SendPlayerDailyCountList.
    /// </summary>
    public class PlayerDailyCount : SerializeAble
    {
        public uint m_dailyType = 0;
        public uint m_dailyID = 0;
        public uint m_dailyValue = 0;

        public PlayerDailyCount()
        { }

        public override int Serialize(BinaryWriter writer)
        {
            long oriPos = writer.BaseStream.Position;

            MessageSerializer.Write_UInt32(writer, m_dailyType);
            MessageSerializer.Write_UInt32(writer, m_dailyID);
            MessageSerializer.Write_UInt32(writer, m_dailyValue);

            return (int)(writer.BaseStream.Position - oriPos);
        }

        public override int Deserialize(BinaryReader reader)
        {
            long oriPos = reader.BaseStream.Position;

            // Deserialize reads in the same order Serialize writes, which keeps a round trip
            // consistent.
            m_dailyType = MessageSerializer.Read_UInt32(reader);
            m_dailyID = MessageSerializer.Read_UInt32(reader);
            m_dailyValue = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - oriPos);
        }
    }


    public class GS2U_SendPlayerDailyCountList : BaseMessage
    {
        public const MessageType ID = (MessageType)27517;

        /// <summary>
        /// 玩家每日计数列表
        /// </summary>
        public List<PlayerDailyCount> m_playerDailyCountList = null;

        public GS2U_SendPlayerDailyCountList()
        {
        }

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_SendPlayerDailyCountList ret = new GS2U_SendPlayerDailyCountList();
            ret.Deserialize(s);
            return ret;
        }

        public override MessageType GetId() { return MessageType.MSG_GS2U_SendPlayerDailyCountList; }
        public override int Deserialize(BinaryReader reader)
        {
            long oriPos = reader.BaseStream.Position;

            // The entire body is one list. m_playerDailyCountList stays null until this line runs.
            m_playerDailyCountList = MessageSerializer.ReadList_PlayerDailyCount(reader);

            return (int)(reader.BaseStream.Position - oriPos);
        }
    }


	public class U2GS_RequestCreatePlayer : BaseMessage
	{
		public const MessageType ID = (MessageType)4022;

		public sbyte m_camp = 0;

		public sbyte m_career = 0;

		public string m_name = string.Empty;

		public U2GS_RequestCreatePlayer()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_RequestCreatePlayer; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			// The name is written first and then camp and career, unlike the order in which the
			// fields are declared. The reading side has to follow this order.
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_SByte(writer, m_camp);
			MessageSerializer.Write_SByte(writer, m_career);

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	public class U2GS_RequestDeletePlayer : BaseMessage
	{
		public const MessageType ID = (MessageType)23657;

		/// <summary>
		/// RoleID
		/// </summary>
		public ulong m_roleID = 0;

		public U2GS_RequestDeletePlayer()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_RequestDeletePlayer; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			// The body is just the role ID, written with the same Write_UInt64 helper as
			// U2GS_SelPlayerEnterGame.
			MessageSerializer.Write_UInt64(writer, m_roleID);

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	/// <summary>
	/// An equipment id followed by a one-byte quality. Both directions use the same order.
	/// </summary>
	public class visibleEquip : SerializeAble
	{
		public uint m_equipID = 0;
		public byte m_quality = 0;

		public visibleEquip()
		{}

		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt32(writer, m_equipID);
			MessageSerializer.Write_Byte(writer, m_quality);

			return (int)(writer.BaseStream.Position - oriPos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			m_equipID = MessageSerializer.Read_UInt32(reader);
			m_quality = MessageSerializer.Read_Byte(reader);
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	/// <summary>
	/// Two single-byte values, type then level, with the same order for reading and writing.
	/// </summary>
	public class refineLevel : SerializeAble
	{
		public byte m_type = 0;
		public byte m_level = 0;

		public refineLevel()
		{ }

		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			MessageSerializer.Write_Byte(writer, m_type);
			MessageSerializer.Write_Byte(writer, m_level);

			return (int)(writer.BaseStream.Position - oriPos);
		}

		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			m_type = MessageSerializer.Read_Byte(reader);
			m_level = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - oriPos);
		}
	}

	public class GS2U_UserPlayerList : BaseMessage
	{
		public const MessageType ID = (MessageType)18582;

		/// <summary>
		/// 玩家列表
		/// </summary>
		public List<UserPlayerData> m_info = null;

		public GS2U_UserPlayerList()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_UserPlayerList ret = new GS2U_UserPlayerList();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_UserPlayerList; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// The whole body is a list of UserPlayerData, read through MessageSerializer. The
			// element layout is defined by that helper, not here.
			m_info = MessageSerializer.ReadList_UserPlayerData(reader);
			
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	public class GS2U_CreatePlayerResult : BaseMessage
	{
		public const MessageType ID = (MessageType)45054;

		/// <summary>
		/// error code
		/// </summary>
		public int m_errorCode = 0;

		/// <summary>
		/// RoleID
		/// </summary>
		public ulong m_roleID = 0;

		public GS2U_CreatePlayerResult()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_CreatePlayerResult ret = new GS2U_CreatePlayerResult();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_CreatePlayerResult; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// Here the error code comes before the role ID, while GS2U_DeletePlayerResult reads
			// the role ID first. Each class follows its own layout, so the two must not be aligned
			// by copy and paste.
			m_errorCode = MessageSerializer.Read_Int32(reader);
			m_roleID = MessageSerializer.Read_UInt64(reader);
			
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	/// <summary>
	///  Del
	/// </summary>
	public class GS2U_DeletePlayerResult : BaseMessage
	{
		/// <summary>
		///  Del
		/// </summary>
		public const MessageType ID = (MessageType)39385;

		/// <summary>
		/// RoleID
		/// </summary>
		public ulong m_roleID = 0;

		/// <summary>
		/// 结果错误码
		/// </summary>
		public int m_errorCode = 0;

		public GS2U_DeletePlayerResult()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_DeletePlayerResult ret = new GS2U_DeletePlayerResult();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_DeletePlayerResult; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// The role ID is read first and then the error code, the reverse of
			// GS2U_CreatePlayerResult.
			m_roleID = MessageSerializer.Read_UInt64(reader);
			m_errorCode = MessageSerializer.Read_Int32(reader);
			
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	public class GS2U_LoginResult : BaseMessage
	{
		public const MessageType ID = (MessageType)22162;

		public int m_result = 0;

		public GS2U_LoginResult()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_LoginResult ret = new GS2U_LoginResult();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_LoginResult; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// The body is a single Int32 result; GS2U_SelPlayerResult below has the same layout.
			m_result = MessageSerializer.Read_Int32(reader);
			
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}

    public class GS2U_SelPlayerResult : BaseMessage
    {
        public const MessageType ID = (MessageType)42464;

        public int m_result = 0;

        public GS2U_SelPlayerResult()
        {
        }

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_SelPlayerResult ret = new GS2U_SelPlayerResult();
            ret.Deserialize(s);
            return ret;
        }

        public override MessageType GetId() { return MessageType.MSG_GS2U_SelPlayerResult; }
        public override int Deserialize(BinaryReader reader)
        {
            long oriPos = reader.BaseStream.Position;

            m_result = MessageSerializer.Read_Int32(reader);

            return (int)(reader.BaseStream.Position - oriPos);
        }
    }


	public class U2GS_HeartBeat : BaseMessage
	{
		public const MessageType ID = (MessageType)39242;

		/// <summary>
		/// 客户端本地时间
		/// </summary>
		public uint m_time = 0;

		public uint m_version = 0;

		public U2GS_HeartBeat()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_HeartBeat; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			// Time comes first and then version, both as uint. GS2U_HeartBeatAck reads the same
			// pair in the same order.
			MessageSerializer.Write_UInt32(writer, m_time);
			MessageSerializer.Write_UInt32(writer, m_version);

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	public class GS2U_HeartBeatAck : BaseMessage
	{
		public const MessageType ID = (MessageType)30981;

		/// <summary>
		/// 服务器时间
		/// </summary>
		public uint m_time = 0;

		public uint m_version = 0;

		public GS2U_HeartBeatAck()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_HeartBeatAck ret = new GS2U_HeartBeatAck();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_HeartBeatAck; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			m_time = MessageSerializer.Read_UInt32(reader);
			m_version = MessageSerializer.Read_UInt32(reader);
			
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	public class U2GS_HeartBeatReal : BaseMessage
	{
		public const MessageType ID = (MessageType)33460;

		/// <summary>
		/// This message carries only a time value, unlike U2GS_HeartBeat, which also sends
		/// m_version.
		/// </summary>
		public uint m_time = 0;

		public U2GS_HeartBeatReal()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_HeartBeatReal; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt32(writer, m_time);

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	public class U2GS_RequestGoddessCode : BaseMessage
	{
		public const MessageType ID = (MessageType)65485;

		public U2GS_RequestGoddessCode()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_RequestGoddessCode; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			// There is no body, so the method always returns 0.
			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	public class GS2U_RequestGoddessCodeAck : BaseMessage
	{
		public const MessageType ID = (MessageType)30210;

		public uint m_goddessCode = 0;

		public GS2U_RequestGoddessCodeAck()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_RequestGoddessCodeAck ret = new GS2U_RequestGoddessCodeAck();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_RequestGoddessCodeAck; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// The body is a single uint.
			m_goddessCode = MessageSerializer.Read_UInt32(reader);
			
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	/// <summary>
	///  entered map
	/// </summary>
	public class U2GS_EnteredMap : BaseMessage
	{
		/// <summary>
		///  entered map
		/// </summary>
		public const MessageType ID = (MessageType)30475;

		public U2GS_EnteredMap()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_EnteredMap; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			// The body is empty and the method returns 0; U2GS_LoadedMap below works the same way.
			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
	public class U2GS_LoadedMap : BaseMessage
	{
		public const MessageType ID = (MessageType)57553;

		public U2GS_LoadedMap()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_LoadedMap; }
		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}

    //货币数组
    public class MoneyInit : SerializeAble
    {
        /// <summary>
        /// On the wire, a single-byte type is followed by a uint value.
        /// </summary>
        public byte m_moneyType = 0;
        public uint m_value = 0;
        public MoneyInit() { }
        /// <summary>
        /// Writes the type first and then the value; Deserialize below reads in the same order.
        /// </summary>
        public override int Serialize(BinaryWriter writer)        {
            long oriPos = writer.BaseStream.Position;

            MessageSerializer.Write_Byte(writer, m_moneyType);
            MessageSerializer.Write_UInt32(writer, m_value);

            return (int)(writer.BaseStream.Position - oriPos);        }

        public override int Deserialize(BinaryReader reader)        {
            long oriPos = reader.BaseStream.Position;


            // Reading the type first matters, because a reversed order would take the first bytes
            // of the value as the type.
            m_moneyType = MessageSerializer.Read_Byte(reader);
            m_value = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - oriPos);        }    }
}
/*[END-AUTO-GEN-MESSAGE]*/
#endregion
