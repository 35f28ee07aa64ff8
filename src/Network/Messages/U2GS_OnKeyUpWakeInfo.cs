/*
 * Builds a client request carrying one card ID byte.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_OnKeyUpWakeInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)59979;

        public byte m_cardID;

        public U2GS_OnKeyUpWakeInfo()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_OnKeyUpWakeInfo;
        }

        /// <summary>
        /// Writes the byte and returns the number of bytes written, derived from the stream
        /// positions before and after.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_Byte(writer, m_cardID);
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
