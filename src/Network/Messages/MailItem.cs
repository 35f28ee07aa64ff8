/*
 * Mail attachment record holding an unsigned 64-bit unique id, an unsigned 32-bit item id and
 * number, a quality byte and a bind flag. Serialize and Deserialize use the same field order.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class MailItem : SerializeAble {
		public UInt64 m_itemUID;
		/// <summary>
		/// This item id is unsigned 32-bit, wider than the 16-bit item ids in the shop and use-item
		/// records.
		/// </summary>
		public uint m_itemID;
		public uint m_itemNumber;
		public byte m_quality;
		public bool m_isBind;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, m_itemUID);
			MessageSerializer.Write_UInt32(writer, m_itemID);
			MessageSerializer.Write_UInt32(writer, m_itemNumber);
			MessageSerializer.Write_Byte(writer, m_quality);
			MessageSerializer.Write_Boolean(writer, m_isBind);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_itemUID = MessageSerializer.Read_UInt64(reader);
			m_itemID = MessageSerializer.Read_UInt32(reader);
			m_itemNumber = MessageSerializer.Read_UInt32(reader);
			m_quality = MessageSerializer.Read_Byte(reader);
			m_isBind = MessageSerializer.Read_Boolean(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
