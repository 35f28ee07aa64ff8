/*
 * Decodes a server acknowledgement with no payload. Deserialize reads nothing, so it reports 0
 * bytes consumed and leaves the stream where it was.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_FastTeamAck : BaseMessage
    {
        public const MessageType ID = (MessageType)53040;

        public GS2U_FastTeamAck()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_FastTeamAck ret = new GS2U_FastTeamAck();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_FastTeamAck;
        }

        public override int Deserialize(BinaryReader reader)
        {
            // Position is still sampled so the return value follows the same bytes-consumed
            // pattern as the other messages; here it is always 0.
            long _pos = reader.BaseStream.Position;

            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
