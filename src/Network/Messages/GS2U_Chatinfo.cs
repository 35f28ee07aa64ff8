/*
 * Reads one incoming chat line from a binary stream into public fields, with no validation of any
 * value. Create makes an empty message and fills it through Deserialize, which must read the six
 * fields in this exact order: channel, sender ID, sender code, sender name, content, VIP level. A
 * string is a 16-bit byte length followed by UTF-8, so any change of order or width shifts every
 * later field.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    /// <summary>
    /// Incoming chat line.
    /// </summary>
    public class GS2U_Chatinfo : BaseMessage
    {
        /// <summary>
        /// Hides the base ID constant, so the ID seen depends on the static type used.
        /// </summary>
        public new const MessageType ID = MessageType.MSG_GS2U_Chatinfo;

        // 频道
        public sbyte m_channel;

        // 聊天人的角色ID
        public ulong m_senderID;

        // 聊天人的代号
        public uint m_senderCode;

        //聊天人的沙城名字
        public string m_senderName = string.Empty;

        // 聊天内容
        public string m_content = string.Empty;

        // 发送者vip等级
        public sbyte m_senderVip;

        public GS2U_Chatinfo()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            // The reader must already be past the message ID and at the first body byte.
            GS2U_Chatinfo msg = new GS2U_Chatinfo();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_Chatinfo;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_channel = MessageSerializer.Read_SByte(reader);
            m_senderID = MessageSerializer.Read_UInt64(reader);
            m_senderCode = MessageSerializer.Read_UInt32(reader);
            m_senderName = MessageSerializer.Read_String(reader);
            m_content = MessageSerializer.Read_String(reader);
            m_senderVip = MessageSerializer.Read_SByte(reader);

            // Returns how many body bytes were consumed. For channel 2, ID 7, code 9, "Ann",
            // "hello" and VIP 5, that is 1+8+4+(2+3)+(2+5)+1 = 26.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
