/*
 * Decodes a server reply with three unsigned 16-bit counters and one unsigned 32-bit value. They
 * are read in declaration order: m_record, m_cur, m_max, then m_coin.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_InitWarriorTrialAck : BaseMessage
    {
        public const MessageType ID = (MessageType)47257;

        public ushort m_record;
        public ushort m_cur;
        public ushort m_max;
        public uint m_coin;

        public GS2U_InitWarriorTrialAck()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_InitWarriorTrialAck ret = new GS2U_InitWarriorTrialAck();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_InitWarriorTrialAck;
        }
        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            // The read order must match the sender's write order; reordering these lines would
            // shift every later field.
            m_record = MessageSerializer.Read_UInt16(reader);
            m_cur = MessageSerializer.Read_UInt16(reader);
            m_max = MessageSerializer.Read_UInt16(reader);
            m_coin = MessageSerializer.Read_UInt32(reader);
            // Returns the bytes consumed; with 2-byte and 4-byte reads that is 2+2+2+4 = 10.
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
}
