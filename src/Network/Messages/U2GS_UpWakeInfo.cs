/*
 * Builds a client request with a card ID byte followed by an unsigned 16-bit count.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_UpWakeInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)43827;

        public byte m_cardID;
        public ushort m_num;

        public U2GS_UpWakeInfo()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_UpWakeInfo;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_Byte(writer, m_cardID);
            MessageSerializer.Write_UInt16(writer, m_num);
            // A one-byte write and a two-byte write return 3; reordering the writes would change
            // the wire layout.
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
