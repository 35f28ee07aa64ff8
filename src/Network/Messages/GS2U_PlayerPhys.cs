/*
 * Inbound message carrying a single unsigned 32-bit value, read by Deserialize and wrapped by
 * Create.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // GS2U_PlayerPhys message.
    public class GS2U_PlayerPhys : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_PlayerPhys;

        // 体力
        public uint m_phys;

        /// <summary>
        /// The field stays zero until Deserialize runs.
        /// </summary>
        public GS2U_PlayerPhys()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerPhys msg = new GS2U_PlayerPhys();
            msg.Deserialize(s);
            // Returned as BaseMessage, so the caller sees the concrete type only after a cast.
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerPhys;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_phys = MessageSerializer.Read_UInt32(reader);

            // Equals the bytes Read_UInt32 consumed, since nothing else is read.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
