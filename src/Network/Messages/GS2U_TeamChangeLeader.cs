/*
 * Decodes a server notice naming a new leader: a team-type byte, then a 64-bit player ID.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_TeamChangeLeader : BaseMessage
    {
        public const MessageType ID = (MessageType)55574;

        public GS2U_TeamChangeLeader()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TeamChangeLeader ret = new GS2U_TeamChangeLeader();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TeamChangeLeader;
        }


        /// <summary>
        /// These fields are declared after the methods, but Deserialize reads them in this declared
        /// order.
        /// </summary>
        public byte m_teamType;
        public ulong m_newLeaderID;

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamType = MessageSerializer.Read_Byte(reader);
            m_newLeaderID = MessageSerializer.Read_UInt64(reader);
            // Returns the bytes consumed, computed from stream positions; one byte plus eight
            // gives 9.
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
