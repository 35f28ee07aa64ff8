/*
 * Holds one block-status entry, a name followed by an unsigned status, and writes it to or reads
 * it from a binary stream, with both methods walking the fields in the same order.
 */
using UnityEngine;
using System.IO;

namespace Network.Messages
{
    public class BlockStatusChange : SerializeAble
    {
        // 区块名
        public string m_blockName = string.Empty;

        // 区块状态
        public uint m_blockStatus;

        public BlockStatusChange()
        {
        }

        // 序列化
        public override int Serialize(BinaryWriter writer)
        {
            // Reading Position needs a stream that supports seeking; a non-seekable stream throws
            // NotSupportedException here.
            long position = writer.BaseStream.Position;

            MessageSerializer.Write_String(writer, m_blockName);
            MessageSerializer.Write_UInt32(writer, m_blockStatus);

            // Returns how far the stream position moved; starting at 20 and ending at 31 gives 11.
            return (int)(writer.BaseStream.Position - position);
        }

        // 反序列化
        public override int Deserialize(BinaryReader reader)
        {
            long position = reader.BaseStream.Position;

            m_blockName = MessageSerializer.Read_String(reader);
            m_blockStatus = MessageSerializer.Read_UInt32(reader);

            return (int)(reader.BaseStream.Position - position);
        }
    }
}
