/*
 * Inbound message carrying a list of unsigned 32-bit values, filled by Deserialize in a single
 * list read; Create constructs the object and runs Deserialize on the given reader before
 * returning it as a BaseMessage.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    // GS2U_BroadcastDisapear message.
    public class GS2U_BroadcastDisapear : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_BroadcastDisapear;

        /// <summary>
        /// Stays null until Deserialize runs, after which it holds whatever ReadList_UInt32
        /// returned.
        /// </summary>
        public List<uint> m_code = null;

        public GS2U_BroadcastDisapear()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_BroadcastDisapear msg = new GS2U_BroadcastDisapear();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BroadcastDisapear;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_code = MessageSerializer.ReadList_UInt32(reader);

            // Reports how far the reader advanced, so moving from position 4 to 16 gives 12.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
