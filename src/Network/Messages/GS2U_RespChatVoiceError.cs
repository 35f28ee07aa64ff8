/*
 * Inbound message pairing a 64-bit key with a one-byte error code; Deserialize reads the key first
 * and Create returns the decoded instance.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class GS2U_RespChatVoiceError : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_RespChatVoiceError;

        // 录音版本
        public ulong m_key;

        // 0:数据库错误,不能存储
        // 1:录音已经超长
        // 2:录音数据片后面的没有收到
        public byte m_errorCode;

        public GS2U_RespChatVoiceError()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_RespChatVoiceError msg = new GS2U_RespChatVoiceError();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RespChatVoiceError;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_key = MessageSerializer.Read_UInt64(reader);
            // The code is a single byte, so the three listed values use only a small part of its 0
            // to 255 range, and other values pass through unchanged.
            m_errorCode = MessageSerializer.Read_Byte(reader);

            // Bytes consumed by both reads.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
