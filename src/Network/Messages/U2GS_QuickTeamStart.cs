/*
 * Builds a client request holding only an unsigned 32-bit map ID.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_QuickTeamStart : BaseMessage
    {
        public const MessageType ID = (MessageType)63294;

        public uint m_mapID;

        public U2GS_QuickTeamStart()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_QuickTeamStart;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            // Written through MessageSerializer; the return is the bytes written, for example 4 if
            // Write_UInt32 emits four.
            MessageSerializer.Write_UInt32(writer, m_mapID);
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
