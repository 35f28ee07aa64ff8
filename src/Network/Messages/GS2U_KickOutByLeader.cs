/*
 * Decodes a server notice whose only payload is a single team-type byte.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_KickOutByLeader : BaseMessage
    {
        public const MessageType ID = (MessageType)57308;

        public GS2U_KickOutByLeader()
        {
        }
        /// <summary>
        /// Creates the message and consumes its one field from the reader's current position.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_KickOutByLeader ret = new GS2U_KickOutByLeader();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_KickOutByLeader;
        }

        public byte m_teamType;

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamType = MessageSerializer.Read_Byte(reader);
            // The result is the byte count read, derived from the stream position before and after
            // the read.
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
