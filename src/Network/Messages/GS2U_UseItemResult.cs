/*
 * Inbound message reporting an item id and an item count as unsigned 16-bit values, then a signed
 * 32-bit result code. Create reads them in that order by calling Deserialize.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class GS2U_UseItemResult : BaseMessage {
		public const MessageType ID = (MessageType)2331;
		public ushort m_itemID;
		public ushort m_itemNum;
		public Int32 m_result;

		public GS2U_UseItemResult() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_UseItemResult message = new GS2U_UseItemResult();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_UseItemResult;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_itemID = MessageSerializer.Read_UInt16(reader);
			m_itemNum = MessageSerializer.Read_UInt16(reader);
			// The result code is kept as read; nothing here interprets it.
			m_result = MessageSerializer.Read_Int32(reader);


			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
