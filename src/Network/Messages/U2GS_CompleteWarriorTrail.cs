/*
 * Builds a client request carrying one unsigned 16-bit map ID, written by Serialize.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_CompleteWarriorTrail : BaseMessage
    {
        public const MessageType ID = (MessageType)9471;

        public ushort m_mapID;

        public U2GS_CompleteWarriorTrail()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_CompleteWarriorTrail;
        }

        /// <summary>
        /// Returns the bytes written, taken from the stream position; one 2-byte write gives 2.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer, m_mapID);
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
