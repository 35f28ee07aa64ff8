/*
 * Builds a client request with no payload: Serialize writes nothing and returns 0.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_BeginWarriorTrial : BaseMessage
    {
        public const MessageType ID = (MessageType)59331;

        public U2GS_BeginWarriorTrial()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_BeginWarriorTrial;
        }

        public override int Serialize(BinaryWriter writer)
        {
            // Position is sampled anyway so the return value follows the bytes-written pattern.
            long _pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
