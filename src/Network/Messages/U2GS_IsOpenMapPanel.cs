/*
 * Builds a client request carrying a single Boolean flag, m_isOpen.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_IsOpenMapPanel : BaseMessage
    {
        public const MessageType ID = (MessageType)57366;

        public bool m_isOpen;

        public U2GS_IsOpenMapPanel()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_IsOpenMapPanel;
        }

        /// <summary>
        /// Writes the flag through MessageSerializer and returns the bytes written, measured from
        /// the stream position.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_Boolean(writer, m_isOpen);
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
