/*
 * Decodes a server notice whose payload is a single team-type byte.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_TeamDisbanded : BaseMessage
    {
        public const MessageType ID = (MessageType)12825;

        public GS2U_TeamDisbanded()
        {
        }
        /// <summary>
        /// Builds the message and reads that byte from the reader's current position.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TeamDisbanded ret = new GS2U_TeamDisbanded();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TeamDisbanded;
        }

        public byte m_teamType;

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_teamType = MessageSerializer.Read_Byte(reader);
            // Returns the bytes read; the underlying stream must support Position or this line
            // throws.
            return (int)(reader.BaseStream.Position - _pos);
        }
    }
}
