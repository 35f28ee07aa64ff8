/*
 * Outbound message whose body is a single 64-bit key, written by Serialize.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    // U2GS_ReqChatVoice message.
    public class U2GS_ReqChatVoice : BaseMessage
    {
        /// <summary>
        /// Hides the base ID and matches GetId.
        /// </summary>
        public new const MessageType ID = MessageType.MSG_U2GS_ReqChatVoice;

        // 录音版本
        public ulong m_key;

        public U2GS_ReqChatVoice()
        {
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ReqChatVoice;
        }

        // Serialize message.
        public override int Serialize(BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;

            // Write message body.
            MessageSerializer.Write_UInt64(writer, m_key);

            // Only the key is written, so this is the width of one Write_UInt64.
            return (int)(writer.BaseStream.Position - position);
        }
    }
}
