/*
 * Decodes a server message carrying two unsigned 16-bit values, a mission ID and a time, read in
 * that order.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_InitWarriorTrialMissionInfo : BaseMessage
    {
        public const MessageType ID = (MessageType)19866;

        public ushort m_missionID;
        public ushort m_time;

        public GS2U_InitWarriorTrialMissionInfo()
        {
        }
        /// <summary>
        /// Constructs an instance and deserializes it at once, so the reader must sit at the start
        /// of this payload.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_InitWarriorTrialMissionInfo ret = new GS2U_InitWarriorTrialMissionInfo();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_InitWarriorTrialMissionInfo;
        }
        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            // m_missionID comes before m_time on the wire; swapping these reads would exchange the
            // two values.
            m_missionID = MessageSerializer.Read_UInt16(reader);
            m_time = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
}
