/*
 * Record pairing an unsigned 16-bit item id with an unsigned 16-bit number. Both methods handle
 * the fields in the same order, and changing one method without the other would misplace the
 * values.
 */
namespace Network.Messages {
		using System.IO;

		public class GiftItemInfo : SerializeAble {
		public ushort m_itemid;
		public ushort m_number;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_itemid);
			MessageSerializer.Write_UInt16(writer, m_number);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_itemid = MessageSerializer.Read_UInt16(reader);
			m_number = MessageSerializer.Read_UInt16(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
