/*
 * Carries notice records between client and server. NoticeInfo is the shared record. The response
 * and add messages read lists of it through MessageSerializer, the delete message reads a list of
 * 64-bit ids, and the request sends one string. Apart from NoticeInfo, each class either only
 * serializes or only deserializes.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
    public  class NoticeInfo : SerializeAble
    {
        public Int64 m_id;
        public SByte m_type;
        public SByte m_pos;
        public Int32 m_color;
        public Int64 m_afterSecondStart;
        public Int64 m_duration;
        public Int32 m_interval;
        public String m_content = String.Empty;
        
		public NoticeInfo()
        { }
        
        public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
			
			MessageSerializer.Write_Int64(writer, m_id);
			MessageSerializer.Write_SByte(writer, m_type);
			MessageSerializer.Write_SByte(writer, m_pos);
			// The wire order differs from the declaration order: m_content goes third, right after
			// m_pos, not last. Deserialize mirrors this exact order, and reordering either side
			// alone shifts every field after the string.
			MessageSerializer.Write_String(writer, m_content);
			MessageSerializer.Write_Int32(writer, m_color);
			MessageSerializer.Write_Int64(writer, m_afterSecondStart);
			MessageSerializer.Write_Int64(writer, m_duration);
			MessageSerializer.Write_Int32(writer, m_interval);
			
			return (int)(writer.BaseStream.Position - oldpos);
		}
		
		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
			
			m_id = MessageSerializer.Read_Int64(reader);
			m_type = MessageSerializer.Read_SByte(reader);
			m_pos = MessageSerializer.Read_SByte(reader);
			// This read must stay in the same slot as the write in Serialize. The string's size
			// depends on its length, which is why the return value is measured from the stream
			// rather than fixed.
			m_content = MessageSerializer.Read_String(reader);
			m_color = MessageSerializer.Read_Int32(reader);
			m_afterSecondStart = MessageSerializer.Read_Int64(reader);
			m_duration = MessageSerializer.Read_Int64(reader);
			m_interval = MessageSerializer.Read_Int32(reader);
			
			return (int)(reader.BaseStream.Position - oldpos);
		}
	}
    
    public  class U2GS_NoticeRequest : BaseMessage
    {
		public const MessageType ID = (MessageType)45265;
        /// <summary>
        /// m_md5 is the request's only field. It defaults to String.Empty, so a freshly built
        /// request passes an empty string to the writer.
        /// </summary>
        public String m_md5 = String.Empty;
        
		public U2GS_NoticeRequest()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_NoticeRequest; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
						
			MessageSerializer.Write_String(writer, m_md5);
			
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
    
    public  class GS2U_NoticeResponse : BaseMessage
    {
		public const MessageType ID = (MessageType)61141;
        public SByte m_result;
        public List<NoticeInfo> m_noticeList;
        
		public GS2U_NoticeResponse()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_NoticeResponse c = new GS2U_NoticeResponse();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_NoticeResponse; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			// m_result is read before the list, and the list is then read whatever m_result holds.
			m_result = MessageSerializer.Read_SByte(reader);
			m_noticeList = MessageSerializer.ReadList_NoticeInfo(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    public  class GS2U_NoticeAdd : BaseMessage
    {
		public const MessageType ID = (MessageType)22937;
        public List<NoticeInfo> m_notice;
        
		public GS2U_NoticeAdd()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_NoticeAdd c = new GS2U_NoticeAdd();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_NoticeAdd; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			// Despite the singular name, m_notice holds a list of NoticeInfo records, read the
			// same way as the response list.
			m_notice = MessageSerializer.ReadList_NoticeInfo(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
    
    public  class GS2U_NoticeDel : BaseMessage
    {
		public const MessageType ID = (MessageType)9751;
        public List<Int64> m_id;
        
		public GS2U_NoticeDel()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_NoticeDel c = new GS2U_NoticeDel();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_NoticeDel; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			// Each entry is a 64-bit id, and the list is null until this assignment runs.
			m_id = MessageSerializer.ReadList_Int64(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
}
