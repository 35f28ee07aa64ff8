/*
 * Builds a client request with an empty body; Serialize writes no bytes and returns 0.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_CancelFastTeam : BaseMessage
    {
        public const MessageType ID = (MessageType)63209;

        public U2GS_CancelFastTeam()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_CancelFastTeam;
        }

        public override int Serialize(BinaryWriter writer)
        {
            // Any fields written after this line would be counted in the return value with no
            // other change.
            long _pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - _pos);
        }
    }
}
