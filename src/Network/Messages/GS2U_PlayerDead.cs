/*
 * Inbound message decoded field by field in a fixed order: a 64-bit time, a code, a cooldown, a
 * nested revive cost, a second code, a name and a list of money entries. Create builds the object
 * and fills it through Deserialize.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    public class GS2U_PlayerDead : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_PlayerDead;

        // 死亡时间(s)
        public ulong m_deadTime;

        // 代号
        public uint m_code;

        // 普通复活CD
        public uint m_normalReviveCDTime;

        // 当前复活消费
        public MoneyInit m_reviveCost;

        // 击杀者代号
        public uint m_attackCode;

        // 击杀者名字
        public string m_attackName = string.Empty;

        // 失去的货币
        public List<MoneyInit> m_lostMoney = null;

        public GS2U_PlayerDead()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerDead msg = new GS2U_PlayerDead();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerDead;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_deadTime = MessageSerializer.Read_UInt64(reader);
            m_code = MessageSerializer.Read_UInt32(reader);
            m_normalReviveCDTime = MessageSerializer.Read_UInt32(reader);
            // A nested MoneyInit is read in place, so its encoded bytes sit between the cooldown
            // and the second code; any change to MoneyInit's layout shifts every later field.
            m_reviveCost = MessageSerializer.Read_MoneyInit(reader);
            m_attackCode = MessageSerializer.Read_UInt32(reader);
            m_attackName = MessageSerializer.Read_String(reader);
            // Read last, so the list ends this message's body as read here, and the returned count
            // includes all of its entries.
            m_lostMoney = MessageSerializer.ReadList_MoneyInit(reader);

            return (int)(reader.BaseStream.Position - position);
        }
    }
}
