/*
 * Inbound message with one signed 32-bit reason value; Create builds it and Deserialize reads that
 * single field from the reader.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // GS2U_ChatErrorResult message.
    public class GS2U_ChatErrorResult : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_ChatErrorResult;

        /// <summary>
        /// Signed, unlike most codes in these messages, so negative values arrive intact.
        /// </summary>
        public int m_reason;

        public GS2U_ChatErrorResult()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_ChatErrorResult msg = new GS2U_ChatErrorResult();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ChatErrorResult;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_reason = MessageSerializer.Read_Int32(reader);

            // With only one field, this count is just the width that Read_Int32 consumed.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
