/*
 * Requests a notice and decodes the reply. The request writes a type byte and a sign string. The
 * response reads a type byte, a result byte, then the content string and the sign string. Both
 * response strings stay String.Empty until Deserialize replaces them.
 */
using System;
using System.IO;

namespace Network.Messages
{
    public  class U2GS_XmlNoticeRequest : BaseMessage
    {
		public const MessageType ID = (MessageType)36570;
        public Byte m_type;
        public String m_sign = String.Empty;
        
		public U2GS_XmlNoticeRequest()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_XmlNoticeRequest; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_Byte(writer, m_type);
			MessageSerializer.Write_String(writer, m_sign);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    public  class GS2U_XmlNoticeResponse : BaseMessage
    {
		public const MessageType ID = (MessageType)64460;
        public Byte m_type;
        public Byte m_ret;
        public String m_content = String.Empty;
        public String m_sign = String.Empty;
        
		public GS2U_XmlNoticeResponse()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_XmlNoticeResponse c = new GS2U_XmlNoticeResponse();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_XmlNoticeResponse; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_type = MessageSerializer.Read_Byte(reader);
			m_ret = MessageSerializer.Read_Byte(reader);
			// m_content is read before m_sign. The two strings sit back to back, so each read must
			// consume exactly its own string for the next one to line up.
			m_content = MessageSerializer.Read_String(reader);
			m_sign = MessageSerializer.Read_String(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
}
