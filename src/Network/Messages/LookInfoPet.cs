/*
 * Holds the visible state of one pet entry and writes it to or reads it from a binary stream.
 * Serialize and Deserialize list the fields in the same order, which matches the order of
 * declaration, so each reverses the other. Unlike the monster entry, the name travels third, right
 * after the id, and the buff list closes the entry.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class LookInfoPet : SerializeAble
    {
        // 代号
        public uint m_code;
        // 宠物id
        public uint m_id;
        // 宠物名字
        public string m_name = string.Empty;
        // 角色代号
        public uint m_playerCode;
        // 当前位置x
        public float m_x;
        // 当前位置y
        public float m_y;
        // 目标位置x
        public float m_targetX;
        // 目标位置y
        public float m_targetY;
        // 移动速度
        public float m_move_speed;
        // 血量百分比
        public byte m_hp_per;
        // 状态
        public sbyte m_status;
        // 阵营
        public sbyte m_camp;
        // PK模式
        public byte m_pkMode;
        /// <summary>
        /// Null by default; Serialize hands it as it is to WriteList_BuffBaseInfo, and Deserialize
        /// replaces it with what ReadList_BuffBaseInfo returns.
        /// </summary>
        public BuffBaseInfo_List m_buffs = null;

        public LookInfoPet()
        {
        }

        // 序列化
        public override int Serialize(BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;

            MessageSerializer.Write_UInt32(writer, m_code);
            MessageSerializer.Write_UInt32(writer, m_id);
            // The variable-length name comes early, so the offset of every later field depends on
            // its encoded length.
            MessageSerializer.Write_String(writer, m_name);
            MessageSerializer.Write_UInt32(writer, m_playerCode);
            MessageSerializer.Write_Single(writer, m_x);
            MessageSerializer.Write_Single(writer, m_y);
            MessageSerializer.Write_Single(writer, m_targetX);
            MessageSerializer.Write_Single(writer, m_targetY);
            MessageSerializer.Write_Single(writer, m_move_speed);
            MessageSerializer.Write_Byte(writer, m_hp_per);
            // Status and camp are signed bytes from -128 to 127, while the percentage and mode
            // beside them are unsigned, from 0 to 255. The write and read calls must keep matching
            // signedness.
            MessageSerializer.Write_SByte(writer, m_status);
            MessageSerializer.Write_SByte(writer, m_camp);
            MessageSerializer.Write_Byte(writer, m_pkMode);
            MessageSerializer.WriteList_BuffBaseInfo(writer, m_buffs);
            return (int)(writer.BaseStream.Position - position);
        }

        // 反序列化
        public override int Deserialize(BinaryReader reader)
        {
            long position = reader.BaseStream.Position;

            m_code = MessageSerializer.Read_UInt32(reader);
            m_id = MessageSerializer.Read_UInt32(reader);
            m_name = MessageSerializer.Read_String(reader);
            m_playerCode = MessageSerializer.Read_UInt32(reader);
            m_x = MessageSerializer.Read_Single(reader);
            m_y = MessageSerializer.Read_Single(reader);
            m_targetX = MessageSerializer.Read_Single(reader);
            m_targetY = MessageSerializer.Read_Single(reader);
            m_move_speed = MessageSerializer.Read_Single(reader);
            m_hp_per = MessageSerializer.Read_Byte(reader);
            m_status = MessageSerializer.Read_SByte(reader);
            m_camp = MessageSerializer.Read_SByte(reader);
            m_pkMode = MessageSerializer.Read_Byte(reader);
            m_buffs = MessageSerializer.ReadList_BuffBaseInfo(reader);
            // Returns the total consumed, including the buff list read last.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
