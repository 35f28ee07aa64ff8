/*
 * Record holding an item id and number as unsigned 16-bit values, then quality and bind as single
 * bytes. Serialize and Deserialize both handle the fields in that order.
 */
namespace Network.Messages {
		using System.IO;

		public class UseItemGainGoodsTips : SerializeAble {
		public ushort m_itemID;
		public ushort m_itemNum;
		public byte m_quality;
		/// <summary>
		/// The bind value here is a byte read with Read_Byte, whereas MailItem.m_isBind is a bool
		/// read with Read_Boolean.
		/// </summary>
		public byte m_isBind;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_itemID);
			MessageSerializer.Write_UInt16(writer, m_itemNum);
			MessageSerializer.Write_Byte(writer, m_quality);
			MessageSerializer.Write_Byte(writer, m_isBind);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_itemID = MessageSerializer.Read_UInt16(reader);
			m_itemNum = MessageSerializer.Read_UInt16(reader);
			m_quality = MessageSerializer.Read_Byte(reader);
			m_isBind = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
