/*
 * Outbound request with no fields. Serialize writes nothing between its two position reads, so it
 * always returns 0.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_LuckyDraw : BaseMessage {
		public const MessageType ID = (MessageType)61294;

		public U2GS_LuckyDraw() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_LuckyDraw;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
