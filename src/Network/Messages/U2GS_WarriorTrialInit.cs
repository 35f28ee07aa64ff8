/*
 * Builds a client request with an empty body; Serialize writes nothing and returns 0.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_WarriorTrialInit : BaseMessage
    {
        public const MessageType ID = (MessageType)6210;

        public U2GS_WarriorTrialInit()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_WarriorTrialInit;
        }

        public override int Serialize(BinaryWriter writer)
        {
            // The stream position is still read, so a stream that does not support seeking throws
            // here.
            long _pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
