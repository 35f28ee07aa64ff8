/*
 * Inbound message with two unsigned 32-bit fields, a type value and then a remaining time, which
 * Create fills by calling Deserialize.
 */
namespace Network.Messages {
		using System.IO;

		public class GS2U_UseItemExpInDanResult : BaseMessage {
		public const MessageType ID = (MessageType)32766;
		public uint m_expInDanType;
		public uint m_remainTime;

		public GS2U_UseItemExpInDanResult() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_UseItemExpInDanResult message = new GS2U_UseItemExpInDanResult();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_UseItemExpInDanResult;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			// The read order must match the sender's write order. Swapping these two lines would
			// silently swap the values, because both fields have the same type.
			m_expInDanType = MessageSerializer.Read_UInt32(reader);
			m_remainTime = MessageSerializer.Read_UInt32(reader);


			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
