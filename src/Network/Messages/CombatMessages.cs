/*
 * Defines one record type and three messages. CopyMapStatHurt writes and reads four numeric fields
 * in one fixed order. GS2U_CopyMapStatHurtList is built from a reader by Create, and its
 * Deserialize fills a list of those records through MessageSerializer. The other two classes only
 * serialize: one writes a single signed 16-bit value, and the other writes nothing, so its
 * Serialize returns 0. Each Serialize and Deserialize reports its size as the change in stream
 * position, so the underlying stream must support Position.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
    // 副本内伤害统计信息
    public  class CopyMapStatHurt : SerializeAble
    {
        /// <summary>
        /// m_roleID is written and read first, before the three 32-bit counters. The field order in
        /// Serialize and Deserialize must stay identical, or every later field is misread.
        /// </summary>
        public UInt64 m_roleID;
        public UInt32 m_beHurt; // 受伤
        public UInt32 m_playerHurt; // 输出
        public UInt32 m_petHurt; // 宠物输出
        
		public CopyMapStatHurt()
        { }
        
        public override int Serialize(BinaryWriter writer)
		{
			// The start position is kept so the method can return the byte count it produced,
			// instead of adding up the size of each field.
			long oldpos = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt64(writer, m_roleID);
			MessageSerializer.Write_UInt32(writer, m_beHurt);
			MessageSerializer.Write_UInt32(writer, m_playerHurt);
			MessageSerializer.Write_UInt32(writer, m_petHurt);
			
			return (int)(writer.BaseStream.Position - oldpos);
		}
		
		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
			
			m_roleID = MessageSerializer.Read_UInt64(reader);
			m_beHurt = MessageSerializer.Read_UInt32(reader);
			m_playerHurt = MessageSerializer.Read_UInt32(reader);
			m_petHurt = MessageSerializer.Read_UInt32(reader);
			
			return (int)(reader.BaseStream.Position - oldpos);
		}
	}
    
    // 副本内伤害统计
    public  class GS2U_CopyMapStatHurtList : BaseMessage
    {
		public const MessageType ID = (MessageType)5304;
        public List<CopyMapStatHurt> m_statList;
        
		public GS2U_CopyMapStatHurtList()
        { }

        /// <summary>
        /// Create builds an empty instance and fills it from the reader. It drops Deserialize's
        /// byte count and returns only the filled object as a BaseMessage, so callers must cast it
        /// to reach m_statList.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_CopyMapStatHurtList c = new GS2U_CopyMapStatHurtList();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_CopyMapStatHurtList; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			// m_statList stays null until this line runs, and afterwards it holds as many records
			// as the serializer read.
			m_statList = MessageSerializer.ReadList_CopyMapStatHurt(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    public  class U2GS_GetVipReward : BaseMessage
    {
		public const MessageType ID = (MessageType)52508;
        public Int16 m_vipLevel;
        
		public U2GS_GetVipReward()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_GetVipReward; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_Int16(writer, m_vipLevel);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    public  class U2GS_ResetPosToRevivePt : BaseMessage
    {
		public const MessageType ID = (MessageType)8871;
        
		public U2GS_ResetPosToRevivePt()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_ResetPosToRevivePt; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
									
            // Nothing is written between the two position reads, so this always returns 0 and the
            // message has no body.
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
}
