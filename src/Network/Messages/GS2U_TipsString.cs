/*
 * Inbound message with a one-byte type, a text string and a list of string parameters, read in
 * that order by Deserialize; Create wraps construction and decoding.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    // GS2U_TipsString message.
    public class GS2U_TipsString : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_TipsString;

        // 提示类型
        public byte m_type;

        // 提示信息
        public string m_tips = string.Empty;

        // 提示参数
        public List<string> m_params = null;

        public GS2U_TipsString()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_TipsString msg = new GS2U_TipsString();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TipsString;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_type = MessageSerializer.Read_Byte(reader);
            // The string and list reads follow the type byte. Their lengths vary, so only the
            // order of the reads locates each field.
            m_tips = MessageSerializer.Read_String(reader);
            m_params = MessageSerializer.ReadList_String(reader);

            // Varies with the lengths of the text and the list.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
