/*
 * Inbound message with one unsigned 32-bit code, read by Deserialize; Create constructs the object
 * and returns it after decoding.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // GS2U_TipsError message.
    public class GS2U_TipsError : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_TipsError;

        // 提示信息
        public uint m_errorCode;

        /// <summary>
        /// The field stays zero until it is decoded.
        /// </summary>
        public GS2U_TipsError()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_TipsError msg = new GS2U_TipsError();
            msg.Deserialize(s);
            // Any exception raised while reading escapes Create.
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TipsError;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_errorCode = MessageSerializer.Read_UInt32(reader);

            // There is only one field, so this is the width of that read.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
