/*
 * Builds a client request with a two-byte body: a team type, then an ID, written in that order.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_LeaveAwayTeam : BaseMessage
    {
        public const MessageType ID = (MessageType)63768;

        public byte m_teamType;
        public byte m_id;

        public U2GS_LeaveAwayTeam()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_LeaveAwayTeam;
        }

        public override int Serialize(BinaryWriter writer)
        {
             long _pos = writer.BaseStream.Position; 

            MessageSerializer.Write_Byte(writer, m_teamType);
            MessageSerializer.Write_Byte(writer, m_id);
            // Two one-byte writes return 2; the stream must support Position.
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
