/*
 * Inbound message with an unsigned current value and a signed added value, read in that order by
 * Deserialize and returned by Create.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // GS2U_PlayerAddExp message.
    public class GS2U_PlayerAddExp : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_PlayerAddExp;

        // 当前经验
        public uint m_curExp;

        // 玩家增加的经验值
        public int m_addExp;

        public GS2U_PlayerAddExp()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerAddExp msg = new GS2U_PlayerAddExp();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerAddExp;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_curExp = MessageSerializer.Read_UInt32(reader);
            // The added amount is signed while the current amount is not, so a negative delta can
            // be carried, for example -50 with a current value of 950.
            m_addExp = MessageSerializer.Read_Int32(reader);

            // Bytes consumed by both reads.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
