/*
 * Outbound message carrying two byte counters, a 64-bit key and a byte list, written in that order
 * by Serialize; its layout follows the inbound voice response message field for field.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    // U2GS_ChatVoice message.
    public class U2GS_ChatVoice : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_U2GS_ChatVoice;

        // 总片数
        public byte m_count;

        // 当前片序
        public byte m_index;

        // 录音版本
        public ulong m_key;

        // 录音片数据
        public List<byte> m_data = null;

        public U2GS_ChatVoice()
        {
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ChatVoice;
        }

        // Serialize message.
        public override int Serialize(BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;

            // Write message body.
            MessageSerializer.Write_Byte(writer, m_count);
            MessageSerializer.Write_Byte(writer, m_index);
            MessageSerializer.Write_UInt64(writer, m_key);
            // The byte list is written last, and its size drives the returned count.
            MessageSerializer.WriteList_Byte(writer, m_data);

            return (int)(writer.BaseStream.Position - position);
        }
    }
}
