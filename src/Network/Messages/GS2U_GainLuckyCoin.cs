/*
 * Inbound message carrying one GainLuckyCoinInfo record, then a signed 32-bit count and an
 * unsigned 64-bit time. Create builds an instance, and Deserialize fills the fields from the
 * reader in that order.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class GS2U_GainLuckyCoin : BaseMessage {
		public const MessageType ID = (MessageType)48806;
		public GainLuckyCoinInfo m_gainLuckyCoinInfo;
		public Int32 m_count;
		public UInt64 m_time;

		public GS2U_GainLuckyCoin() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_GainLuckyCoin message = new GS2U_GainLuckyCoin();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_GainLuckyCoin;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			// BaseStream.Position can only be read on a stream that supports it; other streams
			// throw here before anything is read.
			long msgStartPos = reader.BaseStream.Position;

			m_gainLuckyCoinInfo = MessageSerializer.Read_GainLuckyCoinInfo(reader);
			m_count = MessageSerializer.Read_Int32(reader);
			m_time = MessageSerializer.Read_UInt64(reader);


			// The result is the end position minus the start position, so a read from offset 100
			// to offset 124 returns 24.
			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
