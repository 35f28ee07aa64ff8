/*
 * Pairs a decoded offer of offline experience with a one-byte claim request. GS2U_SendLeavedExp
 * reads a 16-bit minute count, then the base experience, then a cost and an experience value for
 * gold and for diamond. U2GS_GetLeavedExp sends only m_getType.
 */
using System;
using System.IO;

namespace Network.Messages
{
    //GS发送可获取离线经验的信息
    public  class GS2U_SendLeavedExp : BaseMessage
    {
		public const MessageType ID = (MessageType)61632;
        /// <summary>
        /// As a UInt16, m_leavedMinutes can report at most 65535 minutes.
        /// </summary>
        public UInt16 m_leavedMinutes;
        public UInt32 m_leavedBaseExp;
        public UInt32 m_offLineGoldCost;// 离线领取经验数需付的金币
        public UInt32 m_leavedGoldExp;
        public UInt32 m_offLineDiamondCost;// 离线领取经验数需付的钻石
        public UInt32 m_leavedDiamondExp;
        
		public GS2U_SendLeavedExp()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_SendLeavedExp c = new GS2U_SendLeavedExp();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_SendLeavedExp; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			// The six reads follow declaration order exactly, and the three cost-and-experience
			// groups are told apart only by their position in the stream.
			m_leavedMinutes = MessageSerializer.Read_UInt16(reader);
			m_leavedBaseExp = MessageSerializer.Read_UInt32(reader);
			m_offLineGoldCost = MessageSerializer.Read_UInt32(reader);
			m_leavedGoldExp = MessageSerializer.Read_UInt32(reader);
			m_offLineDiamondCost = MessageSerializer.Read_UInt32(reader);
			m_leavedDiamondExp = MessageSerializer.Read_UInt32(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    //客户端请求领取经验
    public  class U2GS_GetLeavedExp : BaseMessage
    {
		public const MessageType ID = (MessageType)17228;
        public Byte m_getType;
        
		public U2GS_GetLeavedExp()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_GetLeavedExp; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			// m_getType is a Byte and forms the whole body, so the value sent ranges from 0 to
			// 255.
			MessageSerializer.Write_Byte(writer, m_getType);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
}
