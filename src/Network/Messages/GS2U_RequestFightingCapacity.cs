/*
 * Decodes a server reply that holds a list of FightingCapacityInfo records, each pairing a role ID
 * with a capacity value. That record type is defined in U2GS_RequestFightingCapacity.cs.
 */
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class GS2U_RequestFightingCapacity : BaseMessage
    {
        public const MessageType ID = (MessageType)28959;

        /// <summary>
        /// Null until Deserialize runs; the whole list comes from
        /// MessageSerializer.ReadList_FightingCapacityInfo.
        /// </summary>
        public List<FightingCapacityInfo> m_fightingCapacityInfos;

        public GS2U_RequestFightingCapacity()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_RequestFightingCapacity ret = new GS2U_RequestFightingCapacity();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RequestFightingCapacity;
        }
        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_fightingCapacityInfos = MessageSerializer.ReadList_FightingCapacityInfo(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
}
