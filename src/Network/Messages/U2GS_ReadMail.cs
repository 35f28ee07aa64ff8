/*
 * Outbound request whose single field is an unsigned 64-bit mail id, the same type as the ids in
 * MailInfo and MailDetail. Serialize writes it and returns the byte count.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class U2GS_ReadMail : BaseMessage {
		public const MessageType ID = (MessageType)24463;
		public UInt64 m_mailID;

		public U2GS_ReadMail() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_ReadMail;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, m_mailID);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
