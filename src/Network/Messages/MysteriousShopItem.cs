/*
 * Shop entry record: an unsigned 32-bit unique id, an unsigned 16-bit item id, a one-byte money
 * type, an unsigned 32-bit price and a signed 32-bit number. The fields are written and read in
 * that order.
 */
namespace Network.Messages {
		using System.IO;

		public class MysteriousShopItem : SerializeAble {
		/// <summary>
		/// U2GS_BuyMysteriousShopItem carries a field with the same name and type.
		/// </summary>
		public uint m_only_id;
		public ushort m_itemid;
		public byte m_money_type;
		public uint m_money;
		/// <summary>
		/// This field is signed, unlike the other numeric fields in the record, so a negative value
		/// can be read.
		/// </summary>
		public int m_number;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_only_id);
			MessageSerializer.Write_UInt16(writer, m_itemid);
			MessageSerializer.Write_Byte(writer, m_money_type);
			MessageSerializer.Write_UInt32(writer, m_money);
			MessageSerializer.Write_Int32(writer, m_number);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_only_id = MessageSerializer.Read_UInt32(reader);
			m_itemid = MessageSerializer.Read_UInt16(reader);
			m_money_type = MessageSerializer.Read_Byte(reader);
			m_money = MessageSerializer.Read_UInt32(reader);
			m_number = MessageSerializer.Read_Int32(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
