/*
 * Decodes a message that carries an integer code followed by a text string. Create builds the
 * instance and fills it from the reader in that order.
 */
using System;
using System.IO;

namespace Network.Messages
{
    //消息盒子内容
    public  class GS2U_MsgBoxTips : BaseMessage
    {
		public const MessageType ID = (MessageType)18862;
        public Int32 m_code;
        /// <summary>
        /// m_msg starts as String.Empty, so the field is non-null before Deserialize replaces it.
        /// </summary>
        public String m_msg = String.Empty;
        
		public GS2U_MsgBoxTips()
        { }

        public static BaseMessage Create(BinaryReader s)
        {
			GS2U_MsgBoxTips c = new GS2U_MsgBoxTips();
			c.Deserialize(s);
			return c;
		}
			
		public override MessageType GetId()
		{ return MessageType.MSG_GS2U_MsgBoxTips; }

		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
						
			m_code = MessageSerializer.Read_Int32(reader);
			m_msg = MessageSerializer.Read_String(reader);
			
            return (int)(reader.BaseStream.Position - oldpos);
        }
    }
}
