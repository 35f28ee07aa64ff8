/*
 * Inbound message reporting a type code, the current amount and a reason code, read in that order
 * by Deserialize; Create returns the decoded instance.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class GS2U_PlayerChangedWealth : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_PlayerChangedWealth;

        // 角色的财富类型（0:铜钱1:银两2:礼券3:绑定元宝4:未绑定元宝）
        public uint m_type;

        // 现有财富
        public uint m_wealth;

        // 改变的原因（0:出售1:使用物品2:合成3:杀怪物得钱4:杀玩家得钱5:任务6:修理物品7:被杀死8:充值, 9:摆摊, 10:仓库, 11:殡仪馆, 12:交易, 13:运镖，14:商会，15:三界商人，16:后勤员，17:碎片合成，18: vip日福利, 19: 三界进度奖励20:行会祭祖奖励）
        public ushort m_reason;

        public GS2U_PlayerChangedWealth()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerChangedWealth msg = new GS2U_PlayerChangedWealth();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerChangedWealth;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_type = MessageSerializer.Read_UInt32(reader);
            // Unsigned, so this field cannot represent a negative balance.
            m_wealth = MessageSerializer.Read_UInt32(reader);
            // The reason is only 16 bits, so its values range from 0 to 65535, unlike the 32-bit
            // type and amount read before it.
            m_reason = MessageSerializer.Read_UInt16(reader);

            // Position difference after the three reads.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
