/*
 * Builds a client request with a 64-bit role ID followed by an unsigned 32-bit map ID.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_QuickJoinTeam : BaseMessage
    {
        public const MessageType ID = (MessageType)32962;

        public ulong m_roleID;
        /// <summary>
        /// Unsigned 32-bit here, unlike the 16-bit map IDs in the warrior-trial and team-member
        /// messages.
        /// </summary>
        public uint m_mapID;

        public U2GS_QuickJoinTeam()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_QuickJoinTeam;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_UInt64(writer, m_roleID);
            MessageSerializer.Write_UInt32(writer, m_mapID);
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
