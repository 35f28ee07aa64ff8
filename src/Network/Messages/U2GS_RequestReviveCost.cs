/*
 * Outbound message with no body fields; only its id sets it apart from other messages.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // U2GS_RequestReviveCost message.
    public class U2GS_RequestReviveCost : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_U2GS_RequestReviveCost;

        public U2GS_RequestReviveCost()
        {
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestReviveCost;
        }

        // Serialize message.
        public override int Serialize(BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;

            // No writes happen, so the start and end positions match and the result is 0.
            return (int)(writer.BaseStream.Position - position);
        }
    }
}
