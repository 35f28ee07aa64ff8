/*
 * Sends a 32-bit type value followed by a string, written in that order. m_cbContent starts as
 * String.Empty, so an unset instance still hands the writer a non-null string.
 */
using System;
using System.IO;

namespace Network.Messages
{
    public  class U2GS_PlayerCoupleBack : BaseMessage
    {
		public const MessageType ID = (MessageType)41830;
        public UInt32 m_cbType;
        public String m_cbContent = String.Empty;
        
		public U2GS_PlayerCoupleBack()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_PlayerCoupleBack; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_UInt32(writer, m_cbType);
			MessageSerializer.Write_String(writer, m_cbContent);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
}
