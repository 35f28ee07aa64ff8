/*
 * Inbound message with four unsigned 32-bit values followed by a one-byte level; Deserialize reads
 * them in declaration order and Create returns the result.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class GS2U_PlayerLevelUp : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_PlayerLevelUp;

        // 代号
        public uint m_code;

        // 当前经验
        public uint m_curExp;

        // 角色升级后的最大经验值
        public uint m_maxExp;

        // 最终增加经验值
        public uint m_addExp;

        // 角色等级
        public byte m_level;

        public GS2U_PlayerLevelUp()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerLevelUp msg = new GS2U_PlayerLevelUp();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerLevelUp;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_code = MessageSerializer.Read_UInt32(reader);
            // The current, max and added values are all unsigned here, unlike the signed added
            // value in the experience message.
            m_curExp = MessageSerializer.Read_UInt32(reader);
            m_maxExp = MessageSerializer.Read_UInt32(reader);
            m_addExp = MessageSerializer.Read_UInt32(reader);
            // The level is a byte, so it ranges from 0 to 255.
            m_level = MessageSerializer.Read_Byte(reader);

            // Total bytes read across the five fields.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
