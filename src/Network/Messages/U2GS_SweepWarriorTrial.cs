/*
 * Builds a client request carrying one unsigned 16-bit map ID, the same layout as
 * U2GS_CompleteWarriorTrail.
 */
using System.IO;

namespace Network.Messages
{
    public class U2GS_SweepWarriorTrial : BaseMessage
    {
        public const MessageType ID = (MessageType)38274;

        public ushort m_mapID;

        public U2GS_SweepWarriorTrial()
        {
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_SweepWarriorTrial;
        }

        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_UInt16(writer, m_mapID);
            // Returns the bytes written from stream positions; a 2-byte write gives 2.
            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
