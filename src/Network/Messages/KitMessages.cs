/*
 * Decodes result messages that report the rewards of a stage. Each is built by its Create factory
 * and read field by field in a fixed order. CoinData is a two-field record, a type byte then a
 * 32-bit amount, which the auto-deal acknowledgement reads as a list. Both result messages use
 * CopyMapDropItem for their drop lists, and the field order in each Deserialize defines the wire
 * layout.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
    //副本通关结果
    public  class GS2U_CopyMapResult : BaseMessage
    {
		public const MessageType ID = (MessageType)17828;
        public UInt16 m_copyMapID;
        /// <summary>
        /// As a UInt16, m_second ranges from 0 to 65535.
        /// </summary>
        public UInt16 m_second;// 通关时间
        public UInt32 m_goldReward;
        public UInt32 m_expReward;
        public List<CopyMapDropItem> m_dropItems;
        
		public GS2U_CopyMapResult()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_CopyMapResult c = new GS2U_CopyMapResult();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_CopyMapResult; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_copyMapID = MessageSerializer.Read_UInt16(reader);
			m_second = MessageSerializer.Read_UInt16(reader);
			m_goldReward = MessageSerializer.Read_UInt32(reader);
			m_expReward = MessageSerializer.Read_UInt32(reader);
			// The drop list is read last, after the four numeric fields.
			m_dropItems = MessageSerializer.ReadList_CopyMapDropItem(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    public  class CoinData : SerializeAble
    {
        public Byte m_coinType;
        public UInt32 m_value;
        
		public CoinData()
        { }
        
        public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
			
			MessageSerializer.Write_Byte(writer, m_coinType);
			MessageSerializer.Write_UInt32(writer, m_value);
			
			return (int)(writer.BaseStream.Position - oldpos);
		}
		
		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
			
			m_coinType = MessageSerializer.Read_Byte(reader);
			m_value = MessageSerializer.Read_UInt32(reader);
			
			return (int)(reader.BaseStream.Position - oldpos);
		}
	}
    
    //返回自动推图的结果
    public  class GS2U_RequestAutoDealAck : BaseMessage
    {
		public const MessageType ID = (MessageType)53731;
        public Boolean m_isSuccess;
        public UInt16 m_copyMapID;
        public List<CoinData> m_coinReward;
        /// <summary>
        /// This experience value is 64-bit, unlike the 32-bit m_expReward in GS2U_CopyMapResult, so
        /// the two layouts differ beyond their extra fields.
        /// </summary>
        public UInt64 m_expReward;
        public List<CopyMapDropItem> m_dropItems;
        
		public GS2U_RequestAutoDealAck()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_RequestAutoDealAck c = new GS2U_RequestAutoDealAck();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_RequestAutoDealAck; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			// m_isSuccess is read first, and every later field is read whatever its value.
			m_isSuccess = MessageSerializer.Read_Boolean(reader);
			m_copyMapID = MessageSerializer.Read_UInt16(reader);
			m_coinReward = MessageSerializer.ReadList_CoinData(reader);
			m_expReward = MessageSerializer.Read_UInt64(reader);
			m_dropItems = MessageSerializer.ReadList_CopyMapDropItem(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
}
