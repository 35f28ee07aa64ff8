/*
 * Inbound message wrapping a single MailDetail record. Create builds the instance, and Deserialize
 * passes the reader to MessageSerializer to read that record.
 */
namespace Network.Messages {
		using System.IO;

		public class GS2U_Mail : BaseMessage {
		public const MessageType ID = (MessageType)507;
		public MailDetail m_detail;

		public GS2U_Mail() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_Mail message = new GS2U_Mail();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_Mail;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_detail = MessageSerializer.Read_MailDetail(reader);

			// The count includes every byte that the nested record consumed.
			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
