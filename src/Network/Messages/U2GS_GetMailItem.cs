/*
 * Outbound request that writes an unsigned 64-bit mail id and then an unsigned 64-bit item unique
 * id, the same types as MailDetail.m_mailID and MailItem.m_itemUID.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class U2GS_GetMailItem : BaseMessage {
		public const MessageType ID = (MessageType)56146;
		public UInt64 m_mailID;
		public UInt64 m_itemUID;

		public U2GS_GetMailItem() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_GetMailItem;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, m_mailID);
			MessageSerializer.Write_UInt64(writer, m_itemUID);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
