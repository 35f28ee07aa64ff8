/*
 * Outbound message that writes a channel byte, a 64-bit receiver id, a receiver name and the
 * content, in that order; it defines only GetId and Serialize, with no Create or Deserialize.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class U2GS_ChatInfo : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_U2GS_ChatInfo;

        // 频道
        public sbyte m_channel;

        // 聊天人的RoleId(世界存0)
        public ulong m_receiverID;

        // 聊天人的角色名字(世界存0)
        public string m_receiverName = string.Empty;

        // 聊天内容
        public string m_content = string.Empty;

        public U2GS_ChatInfo()
        {
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ChatInfo;
        }

        // Serialize message.
        public override int Serialize(BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;

            // Write message body.
            MessageSerializer.Write_SByte(writer, m_channel);
            MessageSerializer.Write_UInt64(writer, m_receiverID);
            MessageSerializer.Write_String(writer, m_receiverName);
            MessageSerializer.Write_String(writer, m_content);

            // Bytes written for the body, which grow with the two string lengths.
            return (int)(writer.BaseStream.Position - position);
        }
    }
}
