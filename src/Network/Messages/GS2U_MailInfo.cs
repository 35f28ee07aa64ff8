/*
 * Inbound message carrying a list of MailInfo summaries, which MessageSerializer reads when Create
 * calls Deserialize.
 */
namespace Network.Messages {
		using System.Collections.Generic;
		using System.IO;

		public class GS2U_MailInfo : BaseMessage {
		public const MessageType ID = (MessageType)3365;
		/// <summary>
		/// This field has no initializer, so it is null until Deserialize runs.
		/// </summary>
		public List<MailInfo> m_mailInfoList;

		public GS2U_MailInfo() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_MailInfo message = new GS2U_MailInfo();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_MailInfo;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_mailInfoList = MessageSerializer.ReadList_MailInfo(reader);

			// Gives the bytes consumed by the whole list, taken from the change in stream
			// position.
			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
