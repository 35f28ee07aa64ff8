/*
 * Inbound message with a map id, two float coordinates and four unsigned 32-bit values, read
 * strictly in that order by Deserialize; Create constructs and fills it.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class GS2U_PlayerRevive : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_PlayerRevive;

        // 玩家所在地图
        public ushort m_mapId;
        // 玩家坐标X
        public float m_x;
        // 玩家坐标Z
        public float m_y;
        /// <summary>
        /// These four values have no labels here; their order on the wire matches their declaration
        /// order, as Deserialize shows.
        /// </summary>
        public uint m_curHp;
        public uint m_maxHp;
        public uint m_curPower;
        public uint m_curPhys;

        public GS2U_PlayerRevive()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerRevive msg = new GS2U_PlayerRevive();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerRevive;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_mapId = MessageSerializer.Read_UInt16(reader);
            m_x = MessageSerializer.Read_Single(reader);
            m_y = MessageSerializer.Read_Single(reader);
            m_curHp = MessageSerializer.Read_UInt32(reader);
            m_maxHp = MessageSerializer.Read_UInt32(reader);
            m_curPower = MessageSerializer.Read_UInt32(reader);
            m_curPhys = MessageSerializer.Read_UInt32(reader);

            // Bytes consumed by all seven reads.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
