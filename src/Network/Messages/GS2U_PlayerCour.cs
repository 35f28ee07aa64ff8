/*
 * Inbound message with one unsigned 32-bit value; Create builds the instance and Deserialize reads
 * that value from the reader.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // GS2U_PlayerCour message.
    public class GS2U_PlayerCour : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_PlayerCour;

        // 勇气
        public uint m_cour;

        public GS2U_PlayerCour()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerCour msg = new GS2U_PlayerCour();
            msg.Deserialize(s);
            // The count returned by Deserialize is discarded here.
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerCour;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_cour = MessageSerializer.Read_UInt32(reader);

            // Returns how far the stream moved, which for this body is the width of one
            // Read_UInt32.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
