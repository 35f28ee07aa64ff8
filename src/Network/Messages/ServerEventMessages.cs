/*
 * Holds outgoing messages for claims, purchases and client event records, plus one decoded tip.
 * Each request writes its fields through MessageSerializer in declaration order and returns the
 * bytes written. GS2U_MonthCardEndTips is the only class here with Create and Deserialize, and it
 * reads a single byte.
 */
using System;
using System.IO;

namespace Network.Messages
{
    //充值领取事件
    public  class U2GS_RechargeGettingEvent : BaseMessage
    {
		public const MessageType ID = (MessageType)57955;
        /// <summary>
        /// m_type is written before m_grade. Both are 32-bit unsigned, so their order on the wire
        /// is the only thing that tells them apart.
        /// </summary>
        public UInt32 m_type;
        public UInt32 m_grade;
        
		public U2GS_RechargeGettingEvent()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_RechargeGettingEvent; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt32(writer, m_type);
			MessageSerializer.Write_UInt32(writer, m_grade);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    //月卡领取事件
    public  class U2GS_MonthCardGettingEvent : BaseMessage
    {
		public const MessageType ID = (MessageType)23872;
        public UInt32 m_type;
        
		public U2GS_MonthCardGettingEvent()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_MonthCardGettingEvent; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt32(writer, m_type);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    //月卡过期提示
    public  class GS2U_MonthCardEndTips : BaseMessage
    {
		public const MessageType ID = (MessageType)61679;
        /// <summary>
        /// m_remainDays is a byte, so the decoded count ranges from 0 to 255.
        /// </summary>
        public Byte m_remainDays;
        
		public GS2U_MonthCardEndTips()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_MonthCardEndTips c = new GS2U_MonthCardEndTips();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_MonthCardEndTips; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_remainDays = MessageSerializer.Read_Byte(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    // 统一付费接口
    public  class U2GS_Buy4System : BaseMessage
    {
		public const MessageType ID = (MessageType)33723;
        /// <summary>
        /// m_costID and then m_number are written. The class does not check either value, so a zero
        /// m_number is sent as it is.
        /// </summary>
        public UInt32 m_costID;
        public UInt32 m_number;
        
		public U2GS_Buy4System()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_Buy4System; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt32(writer, m_costID);
			MessageSerializer.Write_UInt32(writer, m_number);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    public  class U2GS_RecClientEvent : BaseMessage
    {
		public const MessageType ID = (MessageType)40949;
        public UInt32 m_eventID;
        /// <summary>
        /// m_eventTime is written after the event id with no conversion, so it goes out exactly as
        /// the caller set it.
        /// </summary>
        public UInt32 m_eventTime;
        /// <summary>
        /// m_eventArgs defaults to String.Empty, so an event with no arguments still passes a
        /// non-null string to Write_String.
        /// </summary>
        public String m_eventArgs = String.Empty;
        
		public U2GS_RecClientEvent()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_RecClientEvent; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt32(writer, m_eventID);
			MessageSerializer.Write_UInt32(writer, m_eventTime);
			MessageSerializer.Write_String(writer, m_eventArgs);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
}
