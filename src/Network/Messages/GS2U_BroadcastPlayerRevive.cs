/*
 * Inbound message with a code, a map id, two float coordinates and a one-byte percentage, decoded
 * field by field in a fixed order by Deserialize; Create wraps construction and decoding in one
 * call.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class GS2U_BroadcastPlayerRevive : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_BroadcastPlayerRevive;

        // 代号
        public uint m_code;

        // 玩家所处的地图
        public ushort m_mapId;

        // 玩家坐标X
        public float m_x;

        // 玩家坐标Z
        public float m_y;

        // 血量百分比
        public byte m_hpPC;

        public GS2U_BroadcastPlayerRevive()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_BroadcastPlayerRevive msg = new GS2U_BroadcastPlayerRevive();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BroadcastPlayerRevive;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_code = MessageSerializer.Read_UInt32(reader);
            // Field order here is the wire order: code, map id, x, y, hp percent. Reordering these
            // lines would shift every later field.
            m_mapId = MessageSerializer.Read_UInt16(reader);
            m_x = MessageSerializer.Read_Single(reader);
            m_y = MessageSerializer.Read_Single(reader);
            // A byte holds 0 to 255, so this code does not limit the percentage to 100.
            m_hpPC = MessageSerializer.Read_Byte(reader);

            return (int)(reader.BaseStream.Position - position);
        }
    }
}
