/*
 * Holds the visible state of one NPC entry and converts it to and from a binary stream. Serialize
 * and Deserialize use the same field order, which here matches the order of declaration, so a
 * value written by one is read back by the other.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class LookInfoNpc : SerializeAble
    {
        // 代号
        public uint m_code;

        // NPC的ID
        public uint m_id;

        // 当前位置x
        public float m_x;

        // 当前位置y
        public float m_y;

        // 当前朝向
        public float m_rotW;

        // NPC的名称
        public string m_name = string.Empty;

        // Npc行为状态
        public uint m_actionStatus;

        // 头上的称谓
        public string m_title = string.Empty;

        public LookInfoNpc()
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
            // The name string sits between the fixed-width values and the status, so the position
            // of the status depends on the encoded length of the name.
            MessageSerializer.Write_String(writer, m_name);
            MessageSerializer.Write_UInt32(writer, m_actionStatus);
            // The title is the last field, and nothing follows it in this entry.
            MessageSerializer.Write_String(writer, m_title);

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
            m_name = MessageSerializer.Read_String(reader);
            m_actionStatus = MessageSerializer.Read_UInt32(reader);
            m_title = MessageSerializer.Read_String(reader);

            // The byte count varies with the name and title lengths; starting at 0 and ending at
            // 45 gives 45.
            return (int)(reader.BaseStream.Position - position);
        }
    }
}
