/*
 * Reads and writes the bodies of the pvp messages. GS2U_ classes are built by a static Create that
 * fills them through Deserialize, and U2GS_ classes only Serialize. Each method reports the bytes
 * it moved as the change in the base stream's Position. Composite values such as PvPCityInfo and
 * PvpBattleReportInfo are read by MessageSerializer helpers, so their layout lives there, while
 * the order of calls here sets the order of fields. U2GS_BuyReel and GS2U_PvpBattleReportTip carry
 * no body at all.
 */
using System;
using System.Collections.Generic;
using System.IO;

#region pvp
/*[BEGIN-AUTO-GEN-MESSAGE]*/

namespace Network.Messages
{
    /// <summary>
    /// 出征和进入城市前的信息
    /// </summary>
    public class GS2U_PvpBattleInfoRes : BaseMessage
    {
        public const MessageType ID = (MessageType)51608;

		//卷轴个数
        public byte m_reel = 0;

		//出征的列表 index
        public List<UInt16> m_pl = null;

		//pvp 积分
        public UInt16 m_point = 0;

		//黑名单城市列表
        public List<PvPCityInfo> m_cl = null;

		//当前玩家的战报列表
        public List<PvpBattleReportInfo> m_bpl = null;

        public GS2U_PvpBattleInfoRes()
        {
        }

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PvpBattleInfoRes ret = new GS2U_PvpBattleInfoRes();
            ret.Deserialize(s);
            return ret;
        }

        public override MessageType GetId() { return MessageType.MSG_GS2U_PvpBattleInfoRes; }
        public override int Deserialize(BinaryReader reader)
        {
            long oriPos = reader.BaseStream.Position;

			// The read order is reel count, index list, points, city list and then report list.
			// Each read starts where the previous one ended, so a change in any element layout
			// shifts every field after it.
			m_reel = MessageSerializer.Read_Byte(reader);
			m_pl = MessageSerializer.ReadList_UInt16(reader);
			m_point = MessageSerializer.Read_UInt16(reader);
			m_cl = MessageSerializer.ReadList_PvPCityInfo(reader);
			m_bpl = MessageSerializer.ReadList_PvpBattleReportInfo(reader);
			
            return (int)(reader.BaseStream.Position - oriPos);
        }
    }

    public class U2GS_PvpPosSave : BaseMessage
    {
        public const MessageType ID = (MessageType)46437;
        /// <summary>
        /// This field has no initializer, so it is null until a caller assigns it.
        /// </summary>
        public List<UInt16> m_petList;

        public U2GS_PvpPosSave()
        {
        }

        public override MessageType GetId() { return MessageType.MSG_U2GS_PvpPosSave; }
        public override int Serialize(BinaryWriter writer)
        {
            long oriPos = writer.BaseStream.Position;

			// The whole body is this one list of UInt16.
			MessageSerializer.WriteList_UInt16(writer, m_petList);

            return (int)(writer.BaseStream.Position - oriPos);
        }
    }

    public class GS2U_PvpPosSaveAck : BaseMessage
    {
        public const MessageType ID = (MessageType)36170;
        public List<UInt16> m_petList;

        public GS2U_PvpPosSaveAck()
        {
        }

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PvpPosSaveAck ret = new GS2U_PvpPosSaveAck();
            ret.Deserialize(s);
            return ret;
        }

        public override MessageType GetId() { return MessageType.MSG_GS2U_PvpPosSaveAck; }
        public override int Deserialize(BinaryReader reader)
        {
            long oriPos = reader.BaseStream.Position;

			// The ack's body has the same shape as U2GS_PvpPosSave, a single UInt16 list.
			m_petList = MessageSerializer.ReadList_UInt16(reader);

            return (int)(reader.BaseStream.Position - oriPos);
        }
    }

    public class U2GS_RequestPvpBattle : BaseMessage
    {
        public const MessageType ID = (MessageType)30441;

		//城市id
        public byte m_cityID = 0;

		//玩家id
		public UInt64 m_roleID = 0;

        public U2GS_RequestPvpBattle()
        {
        }



        public override MessageType GetId() { return MessageType.MSG_U2GS_RequestPvpBattle; }
        public override int Serialize(BinaryWriter writer)
        {
            long oriPos = writer.BaseStream.Position;

			// The city ID is written as one byte, followed by the role ID through Write_UInt64.
			MessageSerializer.Write_Byte(writer, m_cityID);
			MessageSerializer.Write_UInt64(writer, m_roleID);

            return (int)(writer.BaseStream.Position - oriPos);
        }
    }
 
    public class GS2U_PvpBattleResult : BaseMessage
    {
        public const MessageType ID = (MessageType)31631;

		//返回结果
        public SByte m_res = 0;

		//获取金币
        public Int32 m_coin = 0;

		//获取经验
        public Int32 m_exp = 0;

		//城市信息
        public PvPCityInfo m_pi = null;

        public GS2U_PvpBattleResult()
        {
        }

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PvpBattleResult ret = new GS2U_PvpBattleResult();
            ret.Deserialize(s);
            return ret;
        }

        public override MessageType GetId() { return MessageType.MSG_GS2U_PvpBattleResult; }
        public override int Deserialize(BinaryReader reader)
        {
            long oriPos = reader.BaseStream.Position;
			// The fields are read in declaration order: result, coin, exp and then city info. m_pi
			// stays null until this runs.
			m_res = MessageSerializer.Read_SByte(reader);
			m_coin = MessageSerializer.Read_Int32(reader);
			m_exp = MessageSerializer.Read_Int32(reader);
			m_pi = MessageSerializer.Read_PvPCityInfo(reader);
			
            return (int)(reader.BaseStream.Position - oriPos);
        }
    }

	public class GS2U_PvpBattleUpdateReport : BaseMessage
	{
		public const MessageType ID = (MessageType)64919;

		public PvpBattleReportInfo m_br = null;

		public GS2U_PvpBattleUpdateReport()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_PvpBattleUpdateReport ret = new GS2U_PvpBattleUpdateReport();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_PvpBattleUpdateReport; }
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// The body is one PvpBattleReportInfo, read as a single value rather than the list
			// form used in GS2U_PvpBattleInfoRes.
			m_br = MessageSerializer.Read_PvpBattleReportInfo(reader);

			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
	public class U2GS_BuyReel : BaseMessage
	{
		public const MessageType ID = (MessageType)63174;

		public U2GS_BuyReel()
		{
		}

		

		public override MessageType GetId() { return MessageType.MSG_U2GS_BuyReel; }
		public override int Serialize(BinaryWriter writer)
		{
			// There are no fields, so nothing is written and the method returns 0.
			long oriPos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}

	public class GS2U_PvpBattleReportTip : BaseMessage
	{
		public const MessageType ID = (MessageType)13533;

		public GS2U_PvpBattleReportTip()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_PvpBattleReportTip ret = new GS2U_PvpBattleReportTip();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_PvpBattleReportTip; }
		public override int Deserialize(BinaryReader reader)
		{
			// Nothing is read, so this returns 0 and Create yields an instance that carries only
			// its type.
			long oriPos = reader.BaseStream.Position;
			
			return (int)(reader.BaseStream.Position - oriPos);
		}
	}

    public class GS2U_UpdateReel : BaseMessage
    {
        public const MessageType ID = (MessageType)19087;

        public SByte m_reel = 0;

        public GS2U_UpdateReel()
        {
        }

        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_UpdateReel ret = new GS2U_UpdateReel();
            ret.Deserialize(s);
            return ret;
        }

        public override MessageType GetId() { return MessageType.MSG_GS2U_UpdateReel; }
        public override int Deserialize(BinaryReader reader)
        {
            long oriPos = reader.BaseStream.Position;

            // The reel count is read here as SByte through Read_SByte, a single value with nothing
            // following it.
            m_reel = MessageSerializer.Read_SByte(reader);
            return (int)(reader.BaseStream.Position - oriPos);
        }
    }
}
/*[END-AUTO-GEN-MESSAGE]*/
#endregion
