/*
 * Record for a coin attachment: a one-byte coin type, then an unsigned 32-bit amount. Serialize
 * writes and Deserialize reads the fields in the same order.
 */
namespace Network.Messages {
		using System.IO;

		public class MailCoin : SerializeAble {
		public byte m_coinType;
		/// <summary>
		/// This field is unsigned, so the amount ranges from 0 to 4294967295.
		/// </summary>
		public uint m_coinNum;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_Byte(writer, m_coinType);
			MessageSerializer.Write_UInt32(writer, m_coinNum);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_coinType = MessageSerializer.Read_Byte(reader);
			m_coinNum = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
