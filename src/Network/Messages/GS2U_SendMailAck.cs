/*
 * Inbound acknowledgement made of a role-name string and a boolean, decoded in that order when
 * Create calls Deserialize.
 */
namespace Network.Messages {
		using System.IO;

		public class GS2U_SendMailAck : BaseMessage {
		public const MessageType ID = (MessageType)10374;
		/// <summary>
		/// Starts as an empty string, so the field is not null before Deserialize replaces it.
		/// </summary>
		public string m_toRoleName = string.Empty;
		public bool m_isOK;

		public GS2U_SendMailAck() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_SendMailAck message = new GS2U_SendMailAck();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_SendMailAck;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_toRoleName = MessageSerializer.Read_String(reader);
			m_isOK = MessageSerializer.Read_Boolean(reader);


			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
