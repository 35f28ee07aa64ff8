/*
 * Record that can be both written and read: an unsigned 32-bit time followed by an unsigned 64-bit
 * friend id. Serialize and Deserialize use the same order, and each returns the bytes the stream
 * moved.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class GainLuckyCoinInfo : SerializeAble {
		public uint m_time;
		public UInt64 m_friendID;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_time);
			MessageSerializer.Write_UInt64(writer, m_friendID);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_time = MessageSerializer.Read_UInt32(reader);
			m_friendID = MessageSerializer.Read_UInt64(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
