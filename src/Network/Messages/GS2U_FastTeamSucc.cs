/*
 * Decodes a server message carrying one unsigned 16-bit value, m_time, read through
 * MessageSerializer.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_FastTeamSucc : BaseMessage
    {
        public const MessageType ID = (MessageType)30215;

        /// <summary>
        /// Holds 0 to 65535 as an unsigned 16-bit field; its unit is not defined in this code.
        /// </summary>
        public ushort m_time;

        public GS2U_FastTeamSucc()
        {
        }
        /// <summary>
        /// Builds a new instance and reads its single field from the reader's current position.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_FastTeamSucc ret = new GS2U_FastTeamSucc();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_FastTeamSucc;
        }

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_time = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
