/*
 * Defines FightingCapacityInfo, a pair of 64-bit role ID and capacity values, and a client request
 * with no body. The record is read in lists by GS2U_RequestFightingCapacity. The request itself
 * writes nothing.
 */
using System.IO;

namespace Network.Messages
{
    public class FightingCapacityInfo : SerializeAble
    {
        public ulong m_roleID;
        public ulong m_fightingCapacity;

        public FightingCapacityInfo()
        {
        }
        /// <summary>
        /// Writes the role ID, then the capacity; Deserialize reads them in the same order, so each
        /// record spans two 64-bit values, or 16 bytes if each is written as eight.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position;

            MessageSerializer.Write_UInt64(writer, m_roleID);
            MessageSerializer.Write_UInt64(writer, m_fightingCapacity);
            return (int)(writer.BaseStream.Position - _pos); 
        }

        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_fightingCapacity = MessageSerializer.Read_UInt64(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
    public class U2GS_RequestFightingCapacity : BaseMessage
    {
        public const MessageType ID = (MessageType)23749;

        public U2GS_RequestFightingCapacity()
        {
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestFightingCapacity;
        }

        /// <summary>
        /// Writes no bytes and returns 0, though the stream must still support Position.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long _pos = writer.BaseStream.Position; 

            return (int)(writer.BaseStream.Position - _pos); 
        }
    }
}
