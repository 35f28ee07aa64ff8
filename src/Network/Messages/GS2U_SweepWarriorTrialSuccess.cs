/*
 * Decodes a server message with two unsigned 16-bit fields followed by an unsigned 32-bit m_coin.
 * It shares the names and types of m_record, m_cur and m_coin with GS2U_InitWarriorTrialAck but
 * has no m_max, so the two payloads differ in length.
 */
using System.IO;

namespace Network.Messages
{
    public class GS2U_SweepWarriorTrialSuccess : BaseMessage
    {
        public const MessageType ID = (MessageType)59279;

        public ushort m_record;
        public ushort m_cur;
        public uint m_coin;

        public GS2U_SweepWarriorTrialSuccess()
        {
        }
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_SweepWarriorTrialSuccess ret = new GS2U_SweepWarriorTrialSuccess();
            ret.Deserialize(s);
            return ret;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_SweepWarriorTrialSuccess;
        }
        public override int Deserialize(BinaryReader reader)
        {
            long _pos = reader.BaseStream.Position;

            m_record = MessageSerializer.Read_UInt16(reader);
            m_cur = MessageSerializer.Read_UInt16(reader);
            m_coin = MessageSerializer.Read_UInt32(reader);
            // With 2-, 2- and 4-byte reads this returns 8.
            return (int)(reader.BaseStream.Position - _pos); 
        }
    }
}
