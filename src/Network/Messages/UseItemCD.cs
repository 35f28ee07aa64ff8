/*
 * Record pairing an unsigned 16-bit item group id with an unsigned 32-bit remaining cooldown time.
 * Serialize and Deserialize share that order, and each returns the bytes the stream moved.
 */
namespace Network.Messages {
		using System.IO;

		public class UseItemCD : SerializeAble {
		public ushort m_itemGroupID;
		public uint m_remainCDTime;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_itemGroupID);
			MessageSerializer.Write_UInt32(writer, m_remainCDTime);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_itemGroupID = MessageSerializer.Read_UInt16(reader);
			m_remainCDTime = MessageSerializer.Read_UInt32(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
