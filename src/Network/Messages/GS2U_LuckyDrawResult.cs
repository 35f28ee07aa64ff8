/*
 * Inbound message with an item id and a count, both signed 32-bit, followed by an unsigned 64-bit
 * time. Create builds an instance and Deserialize reads the three fields in that order.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class GS2U_LuckyDrawResult : BaseMessage {
		public const MessageType ID = (MessageType)38517;
		public Int32 m_itemID;
		public Int32 m_count;
		public UInt64 m_time;

		public GS2U_LuckyDrawResult() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_LuckyDrawResult message = new GS2U_LuckyDrawResult();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_LuckyDrawResult;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			// This item id is read as a signed 32-bit value, unlike the unsigned 16-bit item ids
			// in several other messages here.
			m_itemID = MessageSerializer.Read_Int32(reader);
			m_count = MessageSerializer.Read_Int32(reader);
			m_time = MessageSerializer.Read_UInt64(reader);


			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
