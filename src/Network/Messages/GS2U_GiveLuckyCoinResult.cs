/*
 * Inbound message pairing an unsigned 64-bit friend id with a one-byte result code. Create
 * constructs an instance and Deserialize reads the two fields in that order.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class GS2U_GiveLuckyCoinResult : BaseMessage {
		public const MessageType ID = (MessageType)23997;
		public UInt64 m_friendID;
		public byte m_result;

		public GS2U_GiveLuckyCoinResult() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_GiveLuckyCoinResult message = new GS2U_GiveLuckyCoinResult();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_GiveLuckyCoinResult;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_friendID = MessageSerializer.Read_UInt64(reader);
			// The result byte is stored exactly as read; nothing in this class gives its values a
			// meaning.
			m_result = MessageSerializer.Read_Byte(reader);


			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
