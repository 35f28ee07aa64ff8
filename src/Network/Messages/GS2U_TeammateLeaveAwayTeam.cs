/*
 * Decodes a server notice about a teammate leaving: a team-type byte and the teammate's 64-bit ID.
 * Its layout matches GS2U_DelTeammateInfo.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_TeammateLeaveAwayTeam : BaseMessage
    {
        public const MessageType ID = (MessageType)51520;

        public GS2U_TeammateLeaveAwayTeam()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TeammateLeaveAwayTeam ret = new GS2U_TeammateLeaveAwayTeam();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TeammateLeaveAwayTeam;
        }


        public byte m_teamType;
        public ulong m_teammateID;

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamType = MessageSerializer.Read_Byte(reader);
            m_teammateID = MessageSerializer.Read_UInt64(reader);
            // With a one-byte read and an eight-byte read this returns 9.
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
