/*
 * Defines a per-code money entry, pairing an unsigned code with a list of money values, that can
 * be written or read. It also defines an inbound message whose body is a list of such entries. The
 * message's Deserialize hands the list to ReadList_MoneyChanges, and Create returns the decoded
 * message.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class MoneyChanges : SerializeAble
    {
        // 代号
        public uint m_code;

        // 货币列表
        public List<MoneyInit> m_moneys = null;

        public MoneyChanges()
        {
        }

        // 序列化
        public override int Serialize(BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;

            MessageSerializer.Write_UInt32(writer, m_code);
            // The code goes first and the list after it, the same order that Deserialize reads.
            MessageSerializer.WriteList_MoneyInit(writer, m_moneys);

            return (int)(writer.BaseStream.Position - position);
        }

        // 反序列化
        public override int Deserialize(BinaryReader reader)
        {
            long position = reader.BaseStream.Position;

            m_code = MessageSerializer.Read_UInt32(reader);
            m_moneys = MessageSerializer.ReadList_MoneyInit(reader);

            return (int)(reader.BaseStream.Position - position);
        }
    }

    /// <summary>
    /// Inbound message; unlike the entry type above, it defines no Serialize of its own, only
    /// Create, GetId and Deserialize.
    /// </summary>
    public class GS2U_MoneyChanges : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_MoneyChanges;

        // 货币改变列表
        public List<MoneyChanges> m_changes = null;

        public GS2U_MoneyChanges()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_MoneyChanges msg = new GS2U_MoneyChanges();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MoneyChanges;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_changes = MessageSerializer.ReadList_MoneyChanges(reader);

            // Covers the whole outer list and every nested money list inside it.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
