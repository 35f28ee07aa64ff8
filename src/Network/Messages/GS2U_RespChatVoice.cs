/*
 * Inbound message carrying one chunk of recorded data with two byte-sized counters and a 64-bit
 * key, read in that order by Deserialize; Create builds and fills it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    // GS2U_RespChatVoice message.
    public class GS2U_RespChatVoice : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_RespChatVoice;

        // 总片数
        public byte m_count;

        // 当前片序
        public byte m_index;

        // 录音版本
        public ulong m_key;

        // 录音片数据
        public List<byte> m_data = null;

        public GS2U_RespChatVoice()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_RespChatVoice msg = new GS2U_RespChatVoice();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RespChatVoice;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_count = MessageSerializer.Read_Byte(reader);
            // Both counters are bytes, so they range from 0 to 255, and no relation between the
            // index and the count is enforced here.
            m_index = MessageSerializer.Read_Byte(reader);
            m_key = MessageSerializer.Read_UInt64(reader);
            // The byte list is read last, after the 64-bit key.
            m_data = MessageSerializer.ReadList_Byte(reader);

            // Includes the full byte list, so the count varies with the chunk size.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
