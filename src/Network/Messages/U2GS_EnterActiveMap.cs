/*
 * Sends m_npcCode as a 32-bit value followed by m_activeID as a 16-bit value. Serialize writes
 * them in that order and returns the number of bytes produced.
 */
using System;
using System.IO;

namespace Network.Messages
{
    //玩家通知服务器进入地图
    public  class U2GS_EnterActiveMap : BaseMessage
    {
		public const MessageType ID = (MessageType)17012;
        public UInt32 m_npcCode;
        public UInt16 m_activeID;
        
		public U2GS_EnterActiveMap()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_EnterActiveMap; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt32(writer, m_npcCode);
			MessageSerializer.Write_UInt16(writer, m_activeID);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
}
