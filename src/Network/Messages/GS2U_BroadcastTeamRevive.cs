/*
 * Inbound message describing a teammate by 64-bit role id together with a map id, coordinates and
 * a one-byte percentage; Deserialize reads them in sequence and Create returns the filled
 * instance.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class GS2U_BroadcastTeamRevive : BaseMessage
    {
        public new const MessageType ID = MessageType.MSG_GS2U_BroadcastTeamRevive;

        // 队员roleId
        public ulong m_roleID;

        // 玩家所处的地图
        public ushort m_mapId;

        // 玩家坐标X
        public float m_x;

        // 玩家坐标Z
        public float m_y;

        // 血量百分比
        public byte m_hpPC;

        public GS2U_BroadcastTeamRevive()
        {
        }

        // Create message instance.
        public static new BaseMessage Create(BinaryReader s)
        {
            GS2U_BroadcastTeamRevive msg = new GS2U_BroadcastTeamRevive();
            msg.Deserialize(s);
            return msg;
        }

        // Get message id.
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BroadcastTeamRevive;
        }

        // Deserialize message.
        public override int Deserialize(BinaryReader reader)
        {
            // Get reader stream position.
            long position = reader.BaseStream.Position;

            // Read message body.
            m_roleID = MessageSerializer.Read_UInt64(reader);
            // Unlike the player-revive message, this layout starts with a 64-bit role id instead
            // of a 32-bit code, so the two bodies cannot be decoded by the same reads.
            m_mapId = MessageSerializer.Read_UInt16(reader);
            m_x = MessageSerializer.Read_Single(reader);
            m_y = MessageSerializer.Read_Single(reader);
            m_hpPC = MessageSerializer.Read_Byte(reader);

            // Bytes consumed, taken as the change in reader position.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
