/*
 * Builds a client request carrying a single team-type byte.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_RequestNearByTeamInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)9627;

        public byte m_teamType;

        public U2GS_RequestNearByTeamInfo()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestNearByTeamInfo;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            // Writes that byte and returns the bytes written, computed from the stream position;
            // one byte gives 1.
            MessageSerializer.Write_Byte(writer, m_teamType);
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
