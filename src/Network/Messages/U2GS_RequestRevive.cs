/*
 * Outbound message with an empty body: Serialize writes nothing.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // U2GS_RequestRevive message.
    public class U2GS_RequestRevive : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_U2GS_RequestRevive;

        public U2GS_RequestRevive()
        {
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestRevive;
        }

        // Serialize message.
        public override int Serialize(BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;

            // Nothing is written between the two position reads, so this always returns 0, for
            // example 12 minus 12.
            return (int)(writer.BaseStream.Position - position);
        }
    }
}
