/*
 * Outbound request that writes three strings in order: recipient role name, title and content.
 * Serialize returns the total bytes written.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_SendMail : BaseMessage {
		public const MessageType ID = (MessageType)64073;
		/// <summary>
		/// All three strings start empty, so a field the caller leaves unset goes out as an empty
		/// string rather than null.
		/// </summary>
		public string m_toRoleName = string.Empty;
		public string m_mailTitle = string.Empty;
		public string m_mailContent = string.Empty;

		public U2GS_SendMail() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_SendMail;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_String(writer, m_toRoleName);
			MessageSerializer.Write_String(writer, m_mailTitle);
			MessageSerializer.Write_String(writer, m_mailContent);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
