/*
 * Holds the visible state of one monster entry and writes it to or reads it from a binary stream.
 * Serialize and Deserialize walk the fields in exactly the same order, so each undoes the other.
 * That order, not the order in which fields are declared, is the wire layout: the name is declared
 * third but travels after the buff list, and the level comes last of all.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class LookInfoMonster : SerializeAble
    {
        // 代号
        public uint m_code;

        // 怪物id
        public uint m_id;

        // 怪物名字
        public string m_name = string.Empty;

        // 当前位置x
        public float m_x;

        // 当前位置y
        public float m_y;

        // 当前朝向
        public float m_rotW;

        // 目标位置x
        public float m_targetX;

        // 目标位置y
        public float m_targetY;

        // 移动速度
        public float m_move_speed;
        public float m_attack_speed;

        // 状态 安全(0)、攻击(1)
        public byte m_moveStatus;

        // 类型 0：怪物、1：boss怪、2：采集物
        public byte m_type;

        // 血量百分比
        public byte m_hp_per;

        // 阵营
        public sbyte m_camp;

        // 角标
        public uint m_usercode;
        /// <summary>
        /// These three fields have no labels here. On the wire the group id and buffs come before
        /// the name, and the level follows the name.
        /// </summary>
        public ulong m_groupID;
        /// <summary>
        /// Null until Deserialize assigns it; Serialize passes the current value straight to
        /// WriteList_BuffBaseInfo.
        /// </summary>
        public BuffBaseInfo_List m_buffs = null;
        public ushort m_level;

        public LookInfoMonster()
        {
        }

        // 序列化
        public override int Serialize(BinaryWriter writer)
        {
            long position = writer.BaseStream.Position;

            MessageSerializer.Write_UInt32(writer, m_code);
            MessageSerializer.Write_UInt32(writer, m_id);
            MessageSerializer.Write_Single(writer, m_x);
            MessageSerializer.Write_Single(writer, m_y);
            MessageSerializer.Write_Single(writer, m_rotW);
            MessageSerializer.Write_Single(writer, m_targetX);
            MessageSerializer.Write_Single(writer, m_targetY);
            MessageSerializer.Write_Single(writer, m_move_speed);
            MessageSerializer.Write_Single(writer, m_attack_speed);
            MessageSerializer.Write_Byte(writer, m_moveStatus);
            MessageSerializer.Write_Byte(writer, m_type);
            MessageSerializer.Write_Byte(writer, m_hp_per);
            MessageSerializer.Write_SByte(writer, m_camp);
            MessageSerializer.Write_UInt32(writer, m_usercode);
            MessageSerializer.Write_UInt64(writer, m_groupID);
            MessageSerializer.WriteList_BuffBaseInfo(writer, m_buffs);
            // The name is written after the buff list, away from where it is declared. Deserialize
            // reads it at the same point, so moving only one side would throw every later field
            // out of step.
            MessageSerializer.Write_String(writer, m_name);

            // The level is written last, so a reader that stopped after the name would leave it
            // unread.
            MessageSerializer.Write_UInt16(writer, m_level);
            return (int)(writer.BaseStream.Position - position);
        }

        // 反序列化
        public override int Deserialize(BinaryReader reader)
        {
            long position = reader.BaseStream.Position;

            m_code = MessageSerializer.Read_UInt32(reader);
            m_id = MessageSerializer.Read_UInt32(reader);
            m_x = MessageSerializer.Read_Single(reader);
            m_y = MessageSerializer.Read_Single(reader);
            m_rotW = MessageSerializer.Read_Single(reader);
            m_targetX = MessageSerializer.Read_Single(reader);
            m_targetY = MessageSerializer.Read_Single(reader);
            m_move_speed = MessageSerializer.Read_Single(reader);
            m_attack_speed = MessageSerializer.Read_Single(reader);
            m_moveStatus = MessageSerializer.Read_Byte(reader);
            m_type = MessageSerializer.Read_Byte(reader);
            m_hp_per = MessageSerializer.Read_Byte(reader);
            m_camp = MessageSerializer.Read_SByte(reader);
            m_usercode = MessageSerializer.Read_UInt32(reader);
            m_groupID = MessageSerializer.Read_UInt64(reader);
            m_buffs = MessageSerializer.ReadList_BuffBaseInfo(reader);
            m_name = MessageSerializer.Read_String(reader);

            // Read last, matching Serialize; the returned count covers every field, including the
            // variable-length buff list and name.
            m_level = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
