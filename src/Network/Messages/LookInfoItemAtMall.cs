/*
 * Mall entry record that Serialize and Deserialize both handle in one fixed order: item id, sort
 * id, type, value, two stock counts, a list of GiftItemInfo gifts, sale start and end times, and a
 * quota byte. Each method returns the byte count taken from the stream position, and the two
 * methods must keep the same field order.
 */
namespace Network.Messages {
		using System;
		using System.Collections.Generic;
		using System.IO;

		public class LookInfoItemAtMall : SerializeAble {
		public ushort m_itemid;
		public byte m_sortid;
		public byte m_type;
		public UInt32 m_value;
		public ushort m_stockCount;
		public ushort m_stockGiftCount;
		/// <summary>
		/// This field has no initializer, so it is null until Deserialize assigns it or a caller
		/// sets it before Serialize.
		/// </summary>
		public List<GiftItemInfo> m_gifts;
		public UInt32 m_saleStartTime;
		public UInt32 m_saleEndTime;
		public byte m_quotaNum;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_itemid);
			MessageSerializer.Write_Byte(writer, m_sortid);
			MessageSerializer.Write_Byte(writer, m_type);
			MessageSerializer.Write_UInt32(writer, m_value);
			MessageSerializer.Write_UInt16(writer, m_stockCount);
			MessageSerializer.Write_UInt16(writer, m_stockGiftCount);
			// The gift list has a variable length, so the sale times and quota byte that follow
			// land at offsets that depend on how many gifts were written.
			MessageSerializer.WriteList_GiftItemInfo(writer, m_gifts);
			MessageSerializer.Write_UInt32(writer, m_saleStartTime);
			MessageSerializer.Write_UInt32(writer, m_saleEndTime);
			MessageSerializer.Write_Byte(writer, m_quotaNum);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_itemid = MessageSerializer.Read_UInt16(reader);
			m_sortid = MessageSerializer.Read_Byte(reader);
			m_type = MessageSerializer.Read_Byte(reader);
			m_value = MessageSerializer.Read_UInt32(reader);
			m_stockCount = MessageSerializer.Read_UInt16(reader);
			m_stockGiftCount = MessageSerializer.Read_UInt16(reader);
			m_gifts = MessageSerializer.ReadList_GiftItemInfo(reader);
			m_saleStartTime = MessageSerializer.Read_UInt32(reader);
			m_saleEndTime = MessageSerializer.Read_UInt32(reader);
			m_quotaNum = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
