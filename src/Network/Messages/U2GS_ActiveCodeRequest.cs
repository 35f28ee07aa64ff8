/*
 * Sends one string, m_code, as the entire message body. It starts as String.Empty, so an unset
 * instance passes an empty string to the writer.
 */
using System;
using System.IO;

namespace Network.Messages
{
    //客户端发送激活码
    public  class U2GS_ActiveCodeRequest : BaseMessage
    {
		public const MessageType ID = (MessageType)24642;
        public String m_code = String.Empty;
        
		public U2GS_ActiveCodeRequest()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_ActiveCodeRequest; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_String(writer, m_code);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
}
